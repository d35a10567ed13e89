/*
 * Turns one-line text commands into JavaScript snippets that rewrite the string d.data.
 * CheckCommandString only reports whether a line matches any of the 23 command patterns held on
 * JavascriptSyntaxHighlightingTextBox. CheckCommand tries the same patterns in the same order, and
 * the first match decides the CommandTypes value and which named groups become Parameter1 to
 * Parameter3. It then stamps the caller's symbology, prefix and current prefix onto the Commands
 * object. Reading CommandLine later renders the statement for that type and wraps it in if-guards
 * built from those three values.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using LORVINOR.Foundation.UI.ToolboxControls;
using System.Windows.Forms;

namespace LORVINOR.Sensors.Cyririo
{
	internal class OhvJavascriptCommands
	{
		#region Methods

		/// <summary>
		/// Short-circuit || stops at the first pattern that matches, and the Match is thrown away.
		/// Nothing is parsed here, so the int.Parse steps in CheckCommand are not applied by this
		/// check.
		/// </summary>
		internal static bool CheckCommandString(string commandString)
		{
			Match m;

			return matchWithPattern(commandString, JavascriptSyntaxHighlightingTextBox._substringPatternRegex, out m)
				|| matchWithPattern(commandString, JavascriptSyntaxHighlightingTextBox._substringAllPatternRegex, out m)
				|| matchWithPattern(commandString, JavascriptSyntaxHighlightingTextBox._deleteStringPatternRegex, out m)
				|| matchWithPattern(commandString, JavascriptSyntaxHighlightingTextBox._deleteSubstringPatternRegex, out m)
				|| matchWithPattern(commandString, JavascriptSyntaxHighlightingTextBox._inputStringPatternRegex, out m)
				|| matchWithPattern(commandString, JavascriptSyntaxHighlightingTextBox._insertStringAfterStringPatternRegex, out m)
				|| matchWithPattern(commandString, JavascriptSyntaxHighlightingTextBox._outputStringOutputPatternRegex, out m)
				|| matchWithPattern(commandString, JavascriptSyntaxHighlightingTextBox._outputAllCharsBeforeStringPatternRegex, out m)
				|| matchWithPattern(commandString, JavascriptSyntaxHighlightingTextBox._outputAllCharsAfterStringPatternRegex, out m)
				|| matchWithPattern(commandString, JavascriptSyntaxHighlightingTextBox._outputAllCharsBetweenCharAndCharPatternRegex, out m)
				|| matchWithPattern(commandString, JavascriptSyntaxHighlightingTextBox._outputXCharsAfterStringPatternRegex, out m)
				|| matchWithPattern(commandString, JavascriptSyntaxHighlightingTextBox._outputAllCharsAfterStringFromOriginalPatternRegex, out m)
				|| matchWithPattern(commandString, JavascriptSyntaxHighlightingTextBox._outputXCharsAfterStringFromOriginalPatternRegex, out m)
				|| matchWithPattern(commandString, JavascriptSyntaxHighlightingTextBox._outputStringStringDepPatternRegex, out m)
				|| matchWithPattern(commandString, JavascriptSyntaxHighlightingTextBox._matchcodePatternRegex, out m)
				|| matchWithPattern(commandString, JavascriptSyntaxHighlightingTextBox._substringLengthPatternRegex, out m)
				|| matchWithPattern(commandString, JavascriptSyntaxHighlightingTextBox._deleteLengthPatternRegex, out m)
				|| matchWithPattern(commandString, JavascriptSyntaxHighlightingTextBox._deleteBeforePatternRegex, out m)
				|| matchWithPattern(commandString, JavascriptSyntaxHighlightingTextBox._deleteAfterPatternRegex, out m)
				|| matchWithPattern(commandString, JavascriptSyntaxHighlightingTextBox._replacePatternRegex, out m)
				|| matchWithPattern(commandString, JavascriptSyntaxHighlightingTextBox._replaceAllPatternRegex, out m)
				|| matchWithPattern(commandString, JavascriptSyntaxHighlightingTextBox._appendStringPatternRegex, out m)
				|| matchWithPattern(commandString, JavascriptSyntaxHighlightingTextBox._appendSubstringBetweenFromOriginalPatternRegex, out m);
		}
		/// <summary>
		/// The first pattern that matches wins. A line accepted by several patterns takes the
		/// earliest one's type, so inserting a pattern higher up can change how existing lines are
		/// read. With no match, command stays null and false is returned. Numeric groups go through
		/// int.Parse, which throws FormatException or OverflowException rather than returning
		/// false.
		/// </summary>
		internal static bool CheckCommand(Codesymbologies codesymbology, string prefix, string currentPrefix, string line, out Commands command)
		{
			command = null;
			Match m;

			// The pattern gives start and length, but JavaScript substring takes start and end, so
			// Parameter2 stores their sum. For example, start 2 and length 3 give Parameter2 "5",
			// which renders as substring(2,5).
			if (matchWithPattern(line, JavascriptSyntaxHighlightingTextBox._substringPatternRegex, out m))
			{
				command = new Commands(CommandTypes.Substring, line);
				int start = int.Parse(m.Groups["parameter1"].Value);
				int length = int.Parse(m.Groups["parameter2"].Value);
				command.Parameter1 = m.Groups["parameter1"].Value;
				command.Parameter2 = "" + (start + length);
				setSymbAndPrefix(codesymbology, prefix, currentPrefix, command);
				return true;
			}
			else if (matchWithPattern(line, JavascriptSyntaxHighlightingTextBox._substringAllPatternRegex, out m))
			{
				command = new Commands(CommandTypes.SubstringAll, line);
				// The start is parsed but only the raw group text is stored, so a group that is
				// not a valid Int32 still throws here.
				int start = int.Parse(m.Groups["parameter1"].Value);
				command.Parameter1 = m.Groups["parameter1"].Value;
				setSymbAndPrefix(codesymbology, prefix, currentPrefix, command);
				return true;
			}
			else if (matchWithPattern(line, JavascriptSyntaxHighlightingTextBox._deleteStringPatternRegex, out m))
			{
				// Uses the same start-plus-length to end conversion as Substring. For example,
				// start 1 and length 2 give "3". The script keeps d.data before index 1 and from
				// index 3 on, so "ABCDE" becomes "ADE".
				command = new Commands(CommandTypes.DeleteString, line);
				int start = int.Parse(m.Groups["parameter1"].Value);
				int deletelength = int.Parse(m.Groups["parameter2"].Value);
				command.Parameter1 = m.Groups["parameter1"].Value;
				command.Parameter2 = "" + (start + deletelength);
				setSymbAndPrefix(codesymbology, prefix, currentPrefix, command);
				return true;
			}
			else if (matchWithPattern(line, JavascriptSyntaxHighlightingTextBox._deleteSubstringPatternRegex, out m))
			{
				command = new Commands(CommandTypes.DeleteSubstring, line);
				command.Parameter1 = m.Groups["parameter1"].Value;
				setSymbAndPrefix(codesymbology, prefix, currentPrefix, command);
				return true;
			}
			else if (matchWithPattern(line, JavascriptSyntaxHighlightingTextBox._inputStringPatternRegex, out m))
			{
				command = new Commands(CommandTypes.InputString, line);
				command.Parameter1 = m.Groups["parameter1"].Value;
				command.Parameter2 = m.Groups["parameter2"].Value;
				setSymbAndPrefix(codesymbology, prefix, currentPrefix, command);
				return true;
			}
			else if (matchWithPattern(line, JavascriptSyntaxHighlightingTextBox._insertStringAfterStringPatternRegex, out m))
			{
				// Parameter1 is the text to insert and Parameter2 is the anchor it goes after.
				// InputString instead uses an index and then text.
				command = new Commands(CommandTypes.InsertAfterString, line);
				command.Parameter1 = m.Groups["parameter1"].Value;
				command.Parameter2 = m.Groups["parameter2"].Value;
				setSymbAndPrefix(codesymbology, prefix, currentPrefix, command);
				return true;
			}
			else if (matchWithPattern(line, JavascriptSyntaxHighlightingTextBox._outputStringOutputPatternRegex, out m))
			{
				command = new Commands(CommandTypes.OutputStringOutput, line);
				command.Parameter1 = m.Groups["parameter1"].Value;
				setSymbAndPrefix(codesymbology, prefix, currentPrefix, command);
				return true;
			}
			else if (matchWithPattern(line, JavascriptSyntaxHighlightingTextBox._outputAllCharsBeforeStringPatternRegex, out m))
			{
				command = new Commands(CommandTypes.OutputAllCharsBeforeString, line);
				command.Parameter1 = m.Groups["parameter1"].Value;
				setSymbAndPrefix(codesymbology, prefix, currentPrefix, command);
				return true;
			}
			else if (matchWithPattern(line, JavascriptSyntaxHighlightingTextBox._outputAllCharsAfterStringPatternRegex, out m))
			{
				command = new Commands(CommandTypes.OutputAllCharsAfterString, line);
				command.Parameter1 = m.Groups["parameter1"].Value;
				setSymbAndPrefix(codesymbology, prefix, currentPrefix, command);
				return true;
			}
			else if (matchWithPattern(line, JavascriptSyntaxHighlightingTextBox._outputAllCharsBetweenCharAndCharPatternRegex, out m))
			{
				command = new Commands(CommandTypes.OutputAllCharsBetweenCharAndChar, line);
				command.Parameter1 = m.Groups["parameter1"].Value;
				command.Parameter2 = m.Groups["parameter2"].Value;
				setSymbAndPrefix(codesymbology, prefix, currentPrefix, command);
				return true;
			}
			else if (matchWithPattern(line, JavascriptSyntaxHighlightingTextBox._outputXCharsAfterStringPatternRegex, out m))
			{
				command = new Commands(CommandTypes.OutputXCharsAfterString, line);
				command.Parameter1 = m.Groups["parameter1"].Value;
				command.Parameter2 = m.Groups["parameter2"].Value;
				setSymbAndPrefix(codesymbology, prefix, currentPrefix, command);
				return true;
			}
			else if (matchWithPattern(line, JavascriptSyntaxHighlightingTextBox._outputAllCharsAfterStringFromOriginalPatternRegex, out m))
			{
				command = new Commands(CommandTypes.OutputAllCharsAfterStringFromOriginal, line);
				command.Parameter1 = m.Groups["parameter1"].Value;
				setSymbAndPrefix(codesymbology, prefix, currentPrefix, command);
				return true;
			}
			else if (matchWithPattern(line, JavascriptSyntaxHighlightingTextBox._outputXCharsAfterStringFromOriginalPatternRegex, out m))
			{
				command = new Commands(CommandTypes.OutputXCharsAfterStringFromOriginal, line);
				command.Parameter1 = m.Groups["parameter1"].Value;
				command.Parameter2 = m.Groups["parameter2"].Value;
				setSymbAndPrefix(codesymbology, prefix, currentPrefix, command);
				return true;
			}
			else if (matchWithPattern(line, JavascriptSyntaxHighlightingTextBox._outputStringStringDepPatternRegex, out m))
			{
				command = new Commands(CommandTypes.OutputStringStringDep, line);
				command.Parameter1 = m.Groups["parameter1"].Value;
				command.Parameter2 = m.Groups["parameter2"].Value;
				setSymbAndPrefix(codesymbology, prefix, currentPrefix, command);
				return true;
			}
			else if (matchWithPattern(line, JavascriptSyntaxHighlightingTextBox._matchcodePatternRegex, out m))
			{
				// Matchcode and ReplaceAll are the only types that fill Parameter3.
				command = new Commands(CommandTypes.Matchcode, line);
				command.Parameter1 = m.Groups["parameter1"].Value;
				command.Parameter2 = m.Groups["parameter2"].Value;
				command.Parameter3 = m.Groups["parameter3"].Value;
				setSymbAndPrefix(codesymbology, prefix, currentPrefix, command);
				return true;
			}
			else if (matchWithPattern(line, JavascriptSyntaxHighlightingTextBox._substringLengthPatternRegex, out m))
			{
				command = new Commands(CommandTypes.SubstringLength, line);
				command.Parameter1 = m.Groups["parameter1"].Value;
				setSymbAndPrefix(codesymbology, prefix, currentPrefix, command);
				return true;
			}
			else if (matchWithPattern(line, JavascriptSyntaxHighlightingTextBox._deleteLengthPatternRegex, out m))
			{
				command = new Commands(CommandTypes.DeleteLength, line);
				command.Parameter1 = m.Groups["parameter1"].Value;
				setSymbAndPrefix(codesymbology, prefix, currentPrefix, command);
				return true;
			}
			else if (matchWithPattern(line, JavascriptSyntaxHighlightingTextBox._deleteBeforePatternRegex, out m))
			{
				command = new Commands(CommandTypes.DeleteBefore, line);
				command.Parameter1 = m.Groups["parameter1"].Value;
				setSymbAndPrefix(codesymbology, prefix, currentPrefix, command);
				return true;
			}
			else if (matchWithPattern(line, JavascriptSyntaxHighlightingTextBox._deleteAfterPatternRegex, out m))
			{
				command = new Commands(CommandTypes.DeleteAfter, line);
				command.Parameter1 = m.Groups["parameter1"].Value;
				setSymbAndPrefix(codesymbology, prefix, currentPrefix, command);
				return true;
			}
			else if (matchWithPattern(line, JavascriptSyntaxHighlightingTextBox._replacePatternRegex, out m))
			{
				command = new Commands(CommandTypes.Replace, line);
				command.Parameter1 = m.Groups["parameter1"].Value;
				command.Parameter2 = m.Groups["parameter2"].Value;
				setSymbAndPrefix(codesymbology, prefix, currentPrefix, command);
				return true;
			}
			else if (matchWithPattern(line, JavascriptSyntaxHighlightingTextBox._replaceAllPatternRegex, out m))
			{
				command = new Commands(CommandTypes.ReplaceAll, line);
				command.Parameter1 = m.Groups["parameter1"].Value;
				command.Parameter2 = m.Groups["parameter2"].Value;
				// Parsing and reformatting normalises the number, so a captured "007" is stored as
				// "7".
				int start = int.Parse(m.Groups["parameter3"].Value);
				command.Parameter3 = "" + start;
				setSymbAndPrefix(codesymbology, prefix, currentPrefix, command);
				return true;
			}
			else if (matchWithPattern(line, JavascriptSyntaxHighlightingTextBox._appendStringPatternRegex, out m))
			{
				command = new Commands(CommandTypes.Append, line);
				command.Parameter1 = m.Groups["parameter1"].Value;
				setSymbAndPrefix(codesymbology, prefix, currentPrefix, command);
				return true;
			}
			else if (matchWithPattern(line, JavascriptSyntaxHighlightingTextBox._appendSubstringBetweenFromOriginalPatternRegex, out m))
			{
				command = new Commands(CommandTypes.AppendAllCharsBetweenCharAndCharFromOriginal, line);
				command.Parameter1 = m.Groups["parameter1"].Value;
				command.Parameter2 = m.Groups["parameter2"].Value;
				setSymbAndPrefix(codesymbology, prefix, currentPrefix, command);
				return true;
			}
			return false;
		}
		/// <summary>
		/// Every successful branch of CheckCommand calls this after setting the parameters, so each
		/// returned command carries the caller's context for CommandLine's guards.
		/// </summary>
		private static void setSymbAndPrefix(Codesymbologies codesymbology, string prefix, string currentPrefix, Commands command)
		{
			command.CodeSymbology = codesymbology;
			command.CodePrefix = prefix;
			command.CurrentPrefix = currentPrefix;
		}
		/// <summary>
		/// Static Regex.Match with default options is case-sensitive and can match anywhere in the
		/// line unless the pattern is anchored. On failure match is null rather than the failed
		/// Match, so callers must test the return value before using it.
		/// </summary>
		private static bool matchWithPattern(string line, string pattern, out Match match)
		{
			Match m = Regex.Match(line, pattern);
			if(m.Success)
			{
				match = m;
				return true;
			}
			match = null;
			return false;
		}

		#endregion

		#region	Nested Types

		/// <summary>
		/// Holds one parsed command: its type, the source line as Description, up to three string
		/// parameters and the guard context. CommandLine renders all of these as JavaScript.
		/// </summary>
		internal class Commands
		{
			#region Constructors
			public Commands(CommandTypes commandType, string description)
			{
				CommandType = commandType;
				Description = description;
			}
			#endregion

			#region Properties

			public CommandTypes CommandType
			{
				get { return _commandType; }
				set { _commandType = value; }
			}
			public string Description
			{
				get { return _description; }
				set { _description = value; }
			}
			public string Parameter1
			{
				get { return _parameter1; }
				set { _parameter1 = value; }
			}
			public string Parameter2
			{
				get { return _parameter2; }
				set { _parameter2 = value; }
			}
			public string Parameter3
			{
				get { return _parameter3; }
				set { _parameter3 = value; }
			}
			public Codesymbologies CodeSymbology
			{
				get { return _codeSymbology; }
				set { _codeSymbology = value; }
			}
			public string CodePrefix
			{
				get { return _codePrefix; }
				set { _codePrefix = value; }
			}
			public string CurrentPrefix
			{
				get { return _currentPrefix; }
				set { _currentPrefix = value; }
			}
			/// <summary>
			/// The string is rebuilt on every read, so later property changes are reflected. The
			/// body is chosen by CommandType, then the symbology or prefix guard is wrapped around
			/// it, then the CurrentPrefix guard. That order makes the CurrentPrefix test the
			/// outermost.
			/// </summary>
			public string CommandLine
			{
				get
				{
					string command = string.Empty;
					// p1 and p2 have every '/' turned into '\/'. They are used where the text is
					// searched for (indexOf, replace, the regex literal). The raw Parameter1 and
					// Parameter2 are used where lengths are measured or text is inserted. The two
					// forms can differ in length when the text contains '/'.
					string p1 = Parameter1.Replace("/","\\/");
					string p2 = Parameter2.Replace("/","\\/");
					// Every CommandTypes member has a case. A value cast from outside the enum
					// leaves command empty, and the guards below can still wrap that empty body.
					switch (CommandType)
					{
						case Cyririo.OhvJavascriptCommands.CommandTypes.Substring:
							command = string.Format("d.data=d.data.substring({0},{1});", Parameter1, Parameter2);
							break;
						case Cyririo.OhvJavascriptCommands.CommandTypes.SubstringAll:
							command = string.Format("d.data=d.data.substring({0});", Parameter1);
							break;
						case Cyririo.OhvJavascriptCommands.CommandTypes.DeleteString:
							command = string.Format("d.data=d.data.substring(0,{0})+d.data.substring({1});", Parameter1, Parameter2);
							break;
						case Cyririo.OhvJavascriptCommands.CommandTypes.DeleteSubstring:
							// JavaScript replace with a string argument changes only the first
							// occurrence, so removing "-" from "A-B-C" gives "AB-C".
							command = string.Format("d.data=d.data.replace(\"{0}\",\"\");", p1);
							break;
						case Cyririo.OhvJavascriptCommands.CommandTypes.InputString:
							// The insert only runs when d.data is at least Parameter1 long. For
							// example, index 2 and text "x" turn "ABCD" into "ABxCD", while a
							// one-character d.data is left as it was.
							command = string.Format("if(d.data.length>={0})", Parameter1) + "{" +
								string.Format("d.data=d.data.substring(0,{0})+\"{1}\"+d.data.substring({0});", Parameter1, Parameter2) + "}";
							break;
						case Cyririo.OhvJavascriptCommands.CommandTypes.InsertAfterString:
							// The text goes straight after the first occurrence of the anchor. For
							// example, anchor "B" and text "-" on "ABCD" give q=1 and the result
							// "AB-CD". A missing anchor leaves d.data unchanged.
							command = string.Format("var q=d.data.indexOf(\"{0}\");", p2) +
								"if(q!=-1){" +
								string.Format("d.data=d.data.substring(0,q+\"{1}\".length)+\"{0}\"+d.data.substring(q+\"{1}\".length);", Parameter1, Parameter2) + "}";
							break;
						case Cyririo.OhvJavascriptCommands.CommandTypes.OutputStringOutput:
							command = string.Format("d.data=\"{0}\";", Parameter1);
							break;
						case Cyririo.OhvJavascriptCommands.CommandTypes.OutputStringStringDep:
							// Whether d.data contains Parameter1 anywhere decides the branch: if
							// it does, d.data becomes Parameter2; otherwise it is untouched.
							command = string.Format("if(d.data.indexOf(\"{0}\")!=-1)", p1) + "{" +
								string.Format("d.data=\"{0}\";", Parameter2) + "}";
							break;
						case Cyririo.OhvJavascriptCommands.CommandTypes.Matchcode:
							// Tests exact equality of the whole d.data. Parameter2 is the result
							// on a match and Parameter3 the result otherwise, so d.data is always
							// overwritten.
							command = string.Format("if(d.data==\"{0}\")", Parameter1) + "{" +
								string.Format("d.data=\"{0}\";", Parameter2) + "}else{" + string.Format("d.data=\"{0}\";", Parameter3) + "}";
							break;
						case Cyririo.OhvJavascriptCommands.CommandTypes.SubstringLength:
							// Keeps the last Parameter1 characters. For example, 2 on "ABCDE"
							// gives substring(3), which is "DE". JavaScript clamps a negative
							// start to 0, so a count longer than the data keeps all of it.
							command = string.Format("d.data=d.data.substring(d.data.length-{0});", Parameter1);
							break;
						case Cyririo.OhvJavascriptCommands.CommandTypes.DeleteLength:
							// Drops the last Parameter1 characters. For example, 2 on "ABCDE"
							// gives "ABC". A count longer than the data gives a negative end,
							// which JavaScript clamps to 0, yielding "".
							command = string.Format("d.data=d.data.substring(0,d.data.length-{0});", Parameter1);
							break;
						case Cyririo.OhvJavascriptCommands.CommandTypes.DeleteBefore:
							// Keeps d.data from the first occurrence of the anchor, including the
							// anchor. When the anchor is missing, indexOf returns -1, which
							// substring clamps to 0, so d.data is unchanged.
							command = string.Format("d.data=d.data.substring(d.data.indexOf(\"{0}\"));", p1);
							break;
						case Cyririo.OhvJavascriptCommands.CommandTypes.DeleteAfter:
							// Keeps everything up to and including the first anchor. For example,
							// "-" on "AB-CD" gives "AB-". A missing anchor leaves d.data as it is.
							command = string.Format("var q=d.data.indexOf(\"{0}\");", p1) +
								"if(q!=-1){" +
								string.Format("d.data=d.data.substring(0,q+\"{0}\".length);", Parameter1) + "}";
							break;
						case Cyririo.OhvJavascriptCommands.CommandTypes.Replace:
							// As with DeleteSubstring, only the first occurrence of Parameter1 is
							// replaced.
							command = string.Format("d.data=d.data.replace(\"{0}\",\"{1}\");", p1, Parameter2);
							break;
						case Cyririo.OhvJavascriptCommands.CommandTypes.ReplaceAll:
							// The first Parameter3 characters are kept as they are, and every
							// match in the rest is replaced. For example, "-" to "+" from 2 on
							// "a-b-c" gives "a-" plus "b+c". Parameter1 sits inside a regex
							// literal, so its characters are read as a JavaScript pattern; this is
							// why '/' needs escaping there.
							command = string.Format("d.data=d.data.substring(0,{0})+d.data.substring({0}).replace(/{1}/g,\"{2}\");", Parameter3, p1, Parameter2);
							break;
						case Cyririo.OhvJavascriptCommands.CommandTypes.Append:
							// Appends Parameter1 to the end of d.data.
							command = string.Format("d.data=d.data+\"{0}\";", Parameter1);
							break;
						case Cyririo.OhvJavascriptCommands.CommandTypes.OutputAllCharsBetweenCharAndChar:
							// The second delimiter is searched for from just after the first one,
							// using the C# length of Parameter1. For example, p1 "<" and p2 ">" on "x<ab>"
							// give p=1 and a search from 2, yielding "ab". If either delimiter is
							// missing, the data is cleared.
							command = string.Format("p=d.data.indexOf(\"{0}\");", p1) +
								string.Format("var q=d.data.indexOf(\"{0}\",p+{1});", p2, Parameter1.Length.ToString()) +
								"if((p!=-1)&(q!=-1)){" +
								string.Format("d.data=d.data.substring(p+\"{0}\".length, q);", Parameter1) + "}else{d.data=\"\";}";
							break;
						case Cyririo.OhvJavascriptCommands.CommandTypes.AppendAllCharsBetweenCharAndCharFromOriginal:
							// Works like OutputAllCharsBetweenCharAndChar but searches od and
							// appends the text between the delimiters to d.data. If either
							// delimiter is missing from od, d.data is cleared rather than left
							// alone.
							command = string.Format("p=od.indexOf(\"{0}\");", p1) +
								string.Format("var q=od.indexOf(\"{0}\",p+{1});", p2, Parameter1.Length.ToString()) +
								"if((p!=-1)&(q!=-1)){" +
								string.Format("d.data=d.data + od.substring(p+\"{0}\".length, q);", Parameter1) + "}else{d.data=\"\";}";
							break;
						case Cyririo.OhvJavascriptCommands.CommandTypes.OutputAllCharsBeforeString:
						case Cyririo.OhvJavascriptCommands.CommandTypes.OutputAllCharsAfterString:
						case Cyririo.OhvJavascriptCommands.CommandTypes.OutputXCharsAfterString:
							// All three types share one search for Parameter1 in d.data, and
							// dataString holds the branch that runs when it is found. The
							// after-string form is the default, and the two checks below swap it.
							string dataString = string.Format("d.data=d.data.substring(p+\"{0}\".length);", Parameter1);
							if (CommandType == CommandTypes.OutputXCharsAfterString)
							{
								// Takes Parameter2 characters after the anchor. For example,
								// anchor "ID:" and count 3 on "ID:12345" give p=0 and
								// substring(3,6), which is "123".
								dataString = string.Format("d.data=d.data.substring(p+\"{0}\".length, p+\"{0}\".length+{1});", Parameter1, Parameter2);
							}
							else if (CommandType == CommandTypes.OutputAllCharsBeforeString)
							{
								// Keeps only what precedes the first anchor, so "AB-CD" with "-"
								// gives "AB".
								dataString = "d.data=d.data.substring(0, p);";
							}
							// For these three types a missing anchor clears d.data.
							command = string.Format("p=d.data.indexOf(\"{0}\");", p1) +
								"if(p!=-1){" +
								dataString + "}else{d.data=\"\";}";
							break;
						case Cyririo.OhvJavascriptCommands.CommandTypes.OutputAllCharsAfterStringFromOriginal:
						case Cyririo.OhvJavascriptCommands.CommandTypes.OutputXCharsAfterStringFromOriginal:
							// These variants search od and append the result to d.data instead of
							// replacing it. Unlike the d.data-based forms, a missing anchor leaves
							// d.data unchanged.
							string dataAppendString = string.Format("d.data=d.data+od.substring(p+\"{0}\".length);", Parameter1);
							if (CommandType == CommandTypes.OutputXCharsAfterStringFromOriginal)
							{
								dataAppendString = string.Format("d.data=d.data+od.substring(p+\"{0}\".length, p+\"{0}\".length+{1});", Parameter1, Parameter2);
							}
							command = string.Format("p=od.indexOf(\"{0}\");", p1) +
								"if(p!=-1){" +
								dataAppendString + "}";
							break;
					}

					// A non-empty CodePrefix is tested as the start of od, and a non-zero
					// CodeSymbology against d.symbology. When both are set they are combined in
					// one condition. For example, prefix "AB" with code128 wraps the body as
					// if(od.indexOf("AB")==0&&d.symbology==19){...}.
					if (CodePrefix != string.Empty && CodeSymbology != 0)
					{
						command = command.Insert(0, (string.Format("if(od.indexOf(\"{0}\")==0&&d.symbology=={1})", CodePrefix, (int)CodeSymbology) + "{"));
						command = command + "}";
					}
					else if (CodePrefix != string.Empty)
					{
						command = command.Insert(0, (string.Format("if(od.indexOf(\"{0}\")==0)", CodePrefix) + "{"));
						command = command + "}";
					}
					else if (CodeSymbology != 0)
					{
						command = command.Insert(0, (string.Format("if(d.symbology=={0})", (int)CodeSymbology) + "{"));
						command = command + "}";
					}

					// Applied last, so this guard encloses any symbology or prefix guard. It tests
					// d.data as it stands when the snippet runs, not od.
					if (CurrentPrefix != string.Empty)
					{
						command = command.Insert(0, (string.Format("if(d.data.indexOf(\"{0}\")==0)", CurrentPrefix) + "{"));
						command = command + "}";
					}
					return command;
				}
			}
			#endregion

			#region Fields

			CommandTypes _commandType;
			string _description;
			/// <summary>
			/// Parameters default to empty so that CommandLine's Replace calls and empty checks
			/// work for types that set fewer than three parameters.
			/// </summary>
			string _parameter1 = string.Empty;
			string _parameter2 = string.Empty;
			string _parameter3 = string.Empty;
			/// <summary>
			/// Defaults to none (0), which CommandLine treats as no symbology guard.
			/// </summary>
			Codesymbologies _codeSymbology;
			/// <summary>
			/// Empty prefixes mean CommandLine adds no prefix guard.
			/// </summary>
			string _codePrefix = string.Empty;
			string _currentPrefix = string.Empty;
			#endregion
		}
		/// <summary>
		/// The numeric values, not the declaration order, are what CommandLine writes into the
		/// d.symbology comparison. Changing a number changes which d.symbology value a guarded
		/// command applies to, and none (0) disables the test.
		/// </summary>
		public enum Codesymbologies
		{
			none				= 0,
			codabar				= 20,
			code11				= 51,
			code32				= 65,
			code39				= 18,
			code93				= 21,
			code128				= 19,
			gs1limited			= 45,
			gs1expanded			= 43,
			gs1stacked			= 44,
			interleaved25		= 17,
			matrix25			= 53,
			msiplessey			= 36,
			nec2of5				= 54,
			plessey				= 66,
			telepen				= 56,
			trioptic			= 57,
			upc					= 49,

			aztec				= 30,
			codablock			= 50,
			compositea			= 62,
			compositeb			= 63,
			compositec			= 64,
			datamatrix			= 31,
			hanxin				= 61,
			maxicode			= 37,
			micropdf417			= 60,
			pdf417				= 38,
			qrcode				= 41
		}
		/// <summary>
		/// Each member has an explicit number, so reordering or adding members does not shift
		/// existing values. CommandLine switches on these members and CheckCommand picks them by
		/// pattern.
		/// </summary>
		public enum CommandTypes
		{
			Substring = 0,
			SubstringAll = 1,
			DeleteString = 2,
			DeleteSubstring = 3,
			InputString = 4,
			OutputStringOutput = 5,
			OutputStringStringDep = 6,
			Matchcode = 7,
			SubstringLength = 8,
			DeleteLength = 9,
			DeleteBefore = 10,
			DeleteAfter = 11,
			Replace = 12,
			ReplaceAll = 13,
			Append = 14,
			InsertAfterString = 15,
			OutputAllCharsBeforeString = 16,
			OutputAllCharsAfterString = 17,
			OutputAllCharsBetweenCharAndChar = 18,
			OutputXCharsAfterString = 19,
			OutputAllCharsAfterStringFromOriginal = 20,
			OutputXCharsAfterStringFromOriginal = 21,
			AppendAllCharsBetweenCharAndCharFromOriginal = 22
		}
		#endregion
	}
}
