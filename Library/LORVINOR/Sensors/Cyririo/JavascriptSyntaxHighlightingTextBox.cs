using System.Windows.Forms;

namespace LORVINOR.Sensors.Cyririo
{
    /// <summary>
    /// Eingabefeld einer Dekodierregel. Es hält die Befehlsmuster der Regeltabelle: zu jedem Befehl
    /// das Muster, wie es in die Zeile eingefügt wird (_xxxPattern, x und y stehen für Zahlen,
    /// "abc", "def" und "ghi" für Zeichenketten), und den regulären Ausdruck, den eine ausgefüllte
    /// Zeile erfüllen muss (_xxxPatternRegex). Die Ausdrücke legen die Werte in den Gruppen
    /// parameter1 bis parameter3 ab, in der Reihenfolge, in der OhvJavascriptCommands.CheckCommand
    /// sie liest; das noch nicht ausgefüllte Muster erfüllt seinen Ausdruck nicht.
    /// </summary>
    public class JavascriptSyntaxHighlightingTextBox : TextBox
    {
        private const string Int1 = @"(?<parameter1>\d{1,9})";
        private const string Int2 = @"(?<parameter2>\d{1,9})";
        private const string Int3 = @"(?<parameter3>\d{1,9})";
        private const string Str1 = "\"(?<parameter1>[^\"]+)\"";
        private const string Str2 = "\"(?<parameter2>[^\"]+)\"";
        private const string Str3 = "\"(?<parameter3>[^\"]+)\"";
        private const string Text1 = "\"(?<parameter1>[^\"]*)\"";
        private const string Text2 = "\"(?<parameter2>[^\"]*)\"";
        private const string Text3 = "\"(?<parameter3>[^\"]*)\"";
        private const string Sep = @"\s*,\s*";

        /// <summary>y Zeichen ab Stelle x ausgeben (x: parameter1, y: parameter2)</summary>
        public static string _substringPattern = "substring(x,y)";
        public static string _substringPatternRegex = @"^\s*substring\(\s*" + Int1 + Sep + Int2 + @"\s*\)\s*$";

        /// <summary>alle Zeichen ab Stelle x ausgeben</summary>
        public static string _substringAllPattern = "substring(x)";
        public static string _substringAllPatternRegex = @"^\s*substring\(\s*" + Int1 + @"\s*\)\s*$";

        /// <summary>y Zeichen ab Stelle x löschen</summary>
        public static string _deleteStringPattern = "delete(x,y)";
        public static string _deleteStringPatternRegex = @"^\s*delete\(\s*" + Int1 + Sep + Int2 + @"\s*\)\s*$";

        /// <summary>Zeichenkette abc löschen</summary>
        public static string _deleteSubstringPattern = "delete(\"abc\")";
        public static string _deleteSubstringPatternRegex = @"^\s*delete\(\s*" + Str1 + @"\s*\)\s*$";

        /// <summary>Zeichenkette abc an Stelle x einfügen (x: parameter1, abc: parameter2)</summary>
        public static string _inputStringPattern = "insert(x,\"abc\")";
        public static string _inputStringPatternRegex = @"^\s*insert\(\s*" + Int1 + Sep + Str2 + @"\s*\)\s*$";

        /// <summary>Zeichenkette abc hinter Zeichenkette def einfügen (abc: parameter1, def: parameter2)</summary>
        public static string _insertStringAfterStringPattern = "insert(\"abc\",\"def\")";
        public static string _insertStringAfterStringPatternRegex = @"^\s*insert\(\s*" + Str1 + Sep + Str2 + @"\s*\)\s*$";

        /// <summary>bei Gutlesung Zeichenkette abc ausgeben</summary>
        public static string _outputStringOutputPattern = "output(\"abc\")";
        public static string _outputStringOutputPatternRegex = @"^\s*output\(\s*" + Text1 + @"\s*\)\s*$";

        /// <summary>alle Zeichen vor abc ausgeben</summary>
        public static string _outputAllCharsBeforeStringPattern = "before(\"abc\")";
        public static string _outputAllCharsBeforeStringPatternRegex = @"^\s*before\(\s*" + Str1 + @"\s*\)\s*$";

        /// <summary>alle Zeichen nach abc ausgeben</summary>
        public static string _outputAllCharsAfterStringPattern = "after(\"abc\")";
        public static string _outputAllCharsAfterStringPatternRegex = @"^\s*after\(\s*" + Str1 + @"\s*\)\s*$";

        /// <summary>alle Zeichen zwischen abc und def ausgeben</summary>
        public static string _outputAllCharsBetweenCharAndCharPattern = "between(\"abc\",\"def\")";
        public static string _outputAllCharsBetweenCharAndCharPatternRegex = @"^\s*between\(\s*" + Str1 + Sep + Str2 + @"\s*\)\s*$";

        /// <summary>x Zeichen nach abc ausgeben (abc: parameter1, x: parameter2)</summary>
        public static string _outputXCharsAfterStringPattern = "after(x,\"abc\")";
        public static string _outputXCharsAfterStringPatternRegex = @"^\s*after\(\s*" + Int2 + Sep + Str1 + @"\s*\)\s*$";

        /// <summary>alle Zeichen des Originalcodes nach abc anhängen</summary>
        public static string _outputAllCharsAfterStringFromOriginalPattern = "afterOriginal(\"abc\")";
        public static string _outputAllCharsAfterStringFromOriginalPatternRegex = @"^\s*afterOriginal\(\s*" + Str1 + @"\s*\)\s*$";

        /// <summary>x Zeichen des Originalcodes nach abc anhängen (abc: parameter1, x: parameter2)</summary>
        public static string _outputXCharsAfterStringFromOriginalPattern = "afterOriginal(x,\"abc\")";
        public static string _outputXCharsAfterStringFromOriginalPatternRegex = @"^\s*afterOriginal\(\s*" + Int2 + Sep + Str1 + @"\s*\)\s*$";

        /// <summary>Zeichenkette def ausgeben, falls abc im Code steht (abc: parameter1, def: parameter2)</summary>
        public static string _outputStringStringDepPattern = "outputIf(\"abc\",\"def\")";
        public static string _outputStringStringDepPatternRegex = @"^\s*outputIf\(\s*" + Str1 + Sep + Text2 + @"\s*\)\s*$";

        /// <summary>ist der Code gleich abc, def ausgeben, sonst ghi</summary>
        public static string _matchcodePatternRegex = @"^\s*matchcode\(\s*" + Str1 + Sep + Text2 + Sep + Text3 + @"\s*\)\s*$";

        /// <summary>die letzten x Zeichen ausgeben</summary>
        public static string _substringLengthPattern = "last(x)";
        public static string _substringLengthPatternRegex = @"^\s*last\(\s*" + Int1 + @"\s*\)\s*$";

        /// <summary>die letzten x Zeichen löschen</summary>
        public static string _deleteLengthPattern = "deleteLast(x)";
        public static string _deleteLengthPatternRegex = @"^\s*deleteLast\(\s*" + Int1 + @"\s*\)\s*$";

        /// <summary>alle Zeichen vor abc löschen</summary>
        public static string _deleteBeforePattern = "deleteBefore(\"abc\")";
        public static string _deleteBeforePatternRegex = @"^\s*deleteBefore\(\s*" + Str1 + @"\s*\)\s*$";

        /// <summary>alle Zeichen nach abc löschen</summary>
        public static string _deleteAfterPattern = "deleteAfter(\"abc\")";
        public static string _deleteAfterPatternRegex = @"^\s*deleteAfter\(\s*" + Str1 + @"\s*\)\s*$";

        /// <summary>abc durch def ersetzen</summary>
        public static string _replacePattern = "replace(\"abc\",\"def\")";
        public static string _replacePatternRegex = @"^\s*replace\(\s*" + Str1 + Sep + Text2 + @"\s*\)\s*$";

        /// <summary>alle abc nach Stelle x durch def ersetzen (abc: parameter1, def: parameter2, x: parameter3)</summary>
        public static string _replaceAllPattern = "replaceAll(\"abc\",\"def\",x)";
        public static string _replaceAllPatternRegex = @"^\s*replaceAll\(\s*" + Str1 + Sep + Text2 + Sep + Int3 + @"\s*\)\s*$";

        /// <summary>Zeichenkette abc anhängen</summary>
        public static string _appendStringPattern = "append(\"abc\")";
        public static string _appendStringPatternRegex = @"^\s*append\(\s*" + Str1 + @"\s*\)\s*$";

        /// <summary>alle Zeichen des Originalcodes zwischen abc und def anhängen</summary>
        public static string _appendSubstringBetweenFromOriginalPattern = "appendBetweenOriginal(\"abc\",\"def\")";
        public static string _appendSubstringBetweenFromOriginalPatternRegex = @"^\s*appendBetweenOriginal\(\s*" + Str1 + Sep + Str2 + @"\s*\)\s*$";
    }
}
