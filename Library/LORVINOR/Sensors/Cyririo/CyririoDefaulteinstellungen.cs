/*
 * Builds a read-only tab that lists the reader settings whose current value in the shared
 * CyririoParameters instance differs from their default, and turns those differences into a
 * control code the user can view. At construction, compareValues walks a fixed series of checks.
 * Each hit calls addRow to add a translated row to the sorted grid, and usually appends the
 * matching command text from CyririoParameters to _customCommands. The button handler then frames
 * each collected command between the same header and end bytes. An optional J frame comes first, a
 * W frame always comes last, and the result is shown in FormShowControlCode. Column headers are
 * translated on Load and again on every language change until the control is disposed. Resize ties
 * the grid width to the lower table's first column.
 */
using LORVINOR.Foundation.Localization;
using LORVINOR.Foundation.UI.Forms;
using LORVINOR.Foundation.UI.ToolboxControls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace LORVINOR.Sensors.Cyririo
{
    /// <summary>
    /// Aufbau der Registerkarte Defaulteinstellungen
    /// </summary>
    public partial class CyririoDefaulteinstellungen : Subtabs
    {
        private int _prevWidth;

        /// <summary>
        /// Initialisiert die neue Instanz der CyririoDefaulteinstellungen-Klasse.
        /// </summary>
        public CyririoDefaulteinstellungen()

        {
            // Must run before compareValues and the header code. Both index the four
            // designer-created grid columns 0 to 3, and addRow writes into panel1 and the label.
            this.InitializeComponent();

            // register for language change
            Language.languageChangedEvent += Language_languageChangedEvent;

            // compareValues runs once, at construction, so the grid and command list reflect
            // CyririoParameters at that moment. Neither the grid nor _customCommands is cleared,
            // so a second call adds every row and command again. Because the method is virtual, an
            // override runs here before a derived class's constructor body.
            this.compareValues();

            // The language event is reached through the Language type, so its subscriber list
            // holds this control while the handler is attached. Detaching it on Disposed ends that
            // reference.
            this.Disposed += new EventHandler(CyririoDefaulteinstellungen_Disposed);

            // Reapplies 644 by 248 after compareValues has run. The box is docked Top, so this
            // height fixes how much of the tab the grid area takes, however many rows were added.
            this.omniGroupBox_ParameterNichtDefault.Size = new System.Drawing.Size(644, 248);

            // Shows the box holding the reset checkbox and the control-code button. That button is
            // the only place in this class where the collected _customCommands are used.
            this.omniGroupBox_SteuercodeEigeneEinstellungen.Visible = true;

            this._prevWidth = this.Width;

        }

        /// <summary>
        /// Beim Schließen des Fensters werden verbliebene Elemente aufgeräumt
        /// </summary>
        /// <param name="sender">the event sender</param>
        /// <param name="e">the event data</param>
        private void CyririoDefaulteinstellungen_Disposed(object sender, EventArgs e)
        {
            // language manager
            Language.languageChangedEvent -= this.Language_languageChangedEvent;
        }

        /// <summary>
        /// Versendet gewählte Einstellungen nicht, die Registerkarte wird ausschließlich zur Anzeige der geänderten Parameter genutzt.
        /// </summary>
        public override void sendValues()
        {
        }

        /// <summary>
        /// Runs on each language switch after construction, so the headers follow the new language
        /// without rebuilding the grid. Row texts already added by addRow keep the language they
        /// were translated in.
        /// </summary>
        private void Language_languageChangedEvent(LanguageChangedEventArgs lcea)
        {
                // Columns are addressed by position. The designer order parametername, tab,
                // defaultwert, aktueller_wert must stay as it is for each key to land on the right
                // header.
                this.dataGridView_NichtDefaultParameter.Columns[0].HeaderText= Language.getTranslation("parametername");
                this.dataGridView_NichtDefaultParameter.Columns[1].HeaderText = Language.getTranslation("tab");
                this.dataGridView_NichtDefaultParameter.Columns[2].HeaderText = Language.getTranslation("standardwert");
                this.dataGridView_NichtDefaultParameter.Columns[3].HeaderText = Language.getTranslation("aktueller_wert");
        }


        /// <summary>
        /// Sets the same four headers once the control loads, since the designer leaves the raw
        /// translation keys as header texts until then.
        /// </summary>
        private void CyririoDefaulteinstellungen_Load(object sender, EventArgs e)
        {
            this.dataGridView_NichtDefaultParameter.Columns[0].HeaderText = Language.getTranslation("parametername");
            this.dataGridView_NichtDefaultParameter.Columns[1].HeaderText = Language.getTranslation("tab");
            this.dataGridView_NichtDefaultParameter.Columns[2].HeaderText = Language.getTranslation("standardwert");
            this.dataGridView_NichtDefaultParameter.Columns[3].HeaderText = Language.getTranslation("aktueller_wert");
        }

        /// <summary>
        /// Command strings collected by compareValues, in the order its checks run, which is also
        /// their order in the control code. It is protected so that an override of compareValues
        /// can add to it. The click handler skips null and empty entries.
        /// </summary>
        protected List<string> _customCommands = new List<string>();

        /// <summary>
        /// Stellt Einstellungen in der Registerkarte dar, welche sich auf ihrem aktuellen Wert nicht auf dem Defaultwert befinden.
        /// </summary>
        public virtual void compareValues()
        {
            // configuration
            if (CyririoParameters.Instance.barcodeOptimierung.Default != CyririoParameters.Instance.barcodeOptimierung.Value)
            {
                // barcodeOptimierung holds an index into ComboBoxEntries.barcodes. If either
                // Default or Value is not a valid index, the lookup throws and the catch shows the
                // two raw numbers instead, so exactly one row is added either way.
                try
                {
                    this.addRow(Language.getTranslation("leseoptimierung"), Language.getTranslation("codesymbologien1dcodes"), ComboBoxEntries.barcodes[CyririoParameters.Instance.barcodeOptimierung.Default].ToString(), ComboBoxEntries.barcodes[CyririoParameters.Instance.barcodeOptimierung.Value].ToString());
                }
                catch (Exception)
                {
                    this.addRow(Language.getTranslation("leseoptimierung"), Language.getTranslation("codesymbologien1dcodes"), Convert.ToString(CyririoParameters.Instance.barcodeOptimierung.Default), Convert.ToString(CyririoParameters.Instance.barcodeOptimierung.Value));
                }
                // Added after the row, whichever branch produced it. The command comes from
                // CyririoParameters, not from the displayed texts.
                this._customCommands.Add(CyririoParameters.getBarcodeOptimierung());
          }

            // 1D barcodes
            if (CyririoParameters.Instance.codeValues[1].Default != CyririoParameters.Instance.codeValues[1].Value)
            {
                // codeValues entries are booleans; their Value is used directly as a condition
                // further down. Convert.ToString therefore gives True or False, which addRow
                // replaces with the translated on and off words.
                this.addRow(Language.getTranslation("codabar"), Language.getTranslation("codesymbologien1dcodes"), Convert.ToString(CyririoParameters.Instance.codeValues[1].Default), Convert.ToString(CyririoParameters.Instance.codeValues[1].Value));
                // Each simple switch check follows this pattern: one row plus one command.
                this._customCommands.Add(CyririoParameters.getCodabar());
            }

            if (CyririoParameters.Instance.codeValues[2].Default != CyririoParameters.Instance.codeValues[2].Value)
            {
                this.addRow(Language.getTranslation("codablock_a"), Language.getTranslation("codesymbologien2dcodes"), Convert.ToString(CyririoParameters.Instance.codeValues[2].Default), Convert.ToString(CyririoParameters.Instance.codeValues[2].Value));
                this._customCommands.Add(CyririoParameters.getCodablockA());
            }

            if (CyririoParameters.Instance.codeValues[3].Default != CyririoParameters.Instance.codeValues[3].Value)
            {
                this.addRow(Language.getTranslation("codablock_f"), Language.getTranslation("codesymbologien2dcodes"), Convert.ToString(CyririoParameters.Instance.codeValues[3].Default), Convert.ToString(CyririoParameters.Instance.codeValues[3].Value));
                this._customCommands.Add(CyririoParameters.getCodablockF());
            }

            // Code 11 rows come from code11Index, which is read as a bit mask, but they are only
            // examined when the Code 11 switch itself differs. The command is added whenever the
            // switch differs, even if no mask row was added.
            if (CyririoParameters.Instance.codeValues[31].Default != CyririoParameters.Instance.codeValues[31].Value)
            {
                try
                {
                    if (CyririoParameters.Instance.code11Index.Value != CyririoParameters.Instance.code11Index.Default)
                    {
                        // Each set bit adds its own row, always with entry 0 shown as the default.
                        // For example, a Value of 5 (binary 101) passes the 0x01 and 0x04 tests
                        // and adds two rows, showing code11[1] and code11[3].
                        if ((CyririoParameters.Instance.code11Index.Value & 0x01) == 0x01)
                        {
                            this.addRow(Language.getTranslation("code_11"),Language.getTranslation("codesymbologien1dcodes"), ComboBoxEntries.code11[0].ToString(), ComboBoxEntries.code11[1].ToString());
                        }
                        if ((CyririoParameters.Instance.code11Index.Value & 0x02) == 0x02)
                        {
                            this.addRow(Language.getTranslation("code_11"), Language.getTranslation("codesymbologien1dcodes"), ComboBoxEntries.code11[0].ToString(), ComboBoxEntries.code11[2].ToString());
                        }
                        if ((CyririoParameters.Instance.code11Index.Value & 0x04) == 0x04)
                        {
                            this.addRow(Language.getTranslation("code_11"),Language.getTranslation("codesymbologien1dcodes"), ComboBoxEntries.code11[0].ToString(), ComboBoxEntries.code11[3].ToString());
                        }
                    }
                }
                catch (Exception)
                {
                    // Reached only when an entry lookup throws. Rows already added by earlier bit
                    // tests stay in place, and this raw-number row is added after them.
                    this.addRow(Language.getTranslation("code_11"),
                          Language.getTranslation("codesymbologien1dcodes"),
                          Convert.ToString(CyririoParameters.Instance.code11Index.Default),
                          Convert.ToString(CyririoParameters.Instance.code11Index.Value));
                }
                this._customCommands.Add(CyririoParameters.getCode11());
            }

            // Code 32, Code 39 and the Code 39 index share one command sequence. This flag gathers
            // any of their differences, so the sequence is appended only once, however many of the
            // three rows were shown.
            bool transmitToPileOfCustomcommands = false;

            if (CyririoParameters.Instance.codeValues[4].Default != CyririoParameters.Instance.codeValues[4].Value)
            {
                this.addRow(Language.getTranslation("code_32"), Language.getTranslation("codesymbologien1dcodes"), Convert.ToString(CyririoParameters.Instance.codeValues[4].Default), Convert.ToString(CyririoParameters.Instance.codeValues[4].Value));
                transmitToPileOfCustomcommands = true;
            }

            if (CyririoParameters.Instance.codeValues[5].Default != CyririoParameters.Instance.codeValues[5].Value)
            {
                this.addRow(Language.getTranslation("code_39"), Language.getTranslation("codesymbologien1dcodes"), Convert.ToString(CyririoParameters.Instance.codeValues[5].Default), Convert.ToString(CyririoParameters.Instance.codeValues[5].Value));
                transmitToPileOfCustomcommands = true;
            }

            // The Code 39 index is compared only while Code 39 is on in Value. With Code 39 off, a
            // changed index adds neither a row nor the shared commands.
            if (CyririoParameters.Instance.codeValues[5].Value && ( CyririoParameters.Instance.code39Index.Default != CyririoParameters.Instance.code39Index.Value))
            {
                    try
                    {
                        // code39Index indexes ComboBoxEntries.code39 directly. If either value is
                        // out of range, the catch shows the raw numbers.
                        this.addRow(Language.getTranslation("code_39"), Language.getTranslation("codesymbologien1dcodes"), ComboBoxEntries.code39[CyririoParameters.Instance.code39Index.Default].ToString(), ComboBoxEntries.code39[CyririoParameters.Instance.code39Index.Value].ToString());
                    }
                    catch (Exception)
                    {
                        this.addRow(Language.getTranslation("code_39"), Language.getTranslation("codesymbologien1dcodes"), Convert.ToString(CyririoParameters.Instance.code39Index.Default), Convert.ToString(CyririoParameters.Instance.code39Index.Value));
                    }
                    transmitToPileOfCustomcommands = true;
            }
            if (transmitToPileOfCustomcommands)
            {
                // AddRange, because getCode32AndCode39 supplies a sequence of strings. Each string
                // becomes its own frame when the control code is built.
                this._customCommands.AddRange(CyririoParameters.getCode32AndCode39());
            }

            if (CyririoParameters.Instance.codeValues[6].Default != CyririoParameters.Instance.codeValues[6].Value)
            {
                this.addRow(Language.getTranslation("code_39_extended_full_ascii"), Language.getTranslation("codesymbologien1dcodes"), Convert.ToString(CyririoParameters.Instance.codeValues[6].Default), Convert.ToString(CyririoParameters.Instance.codeValues[6].Value));
                this._customCommands.Add(CyririoParameters.getCode39ExtendedFullAscii());
            }

            if (CyririoParameters.Instance.codeValues[7].Default != CyririoParameters.Instance.codeValues[7].Value)
            {
                this.addRow(Language.getTranslation("code_39_short_margin"), Language.getTranslation("codesymbologien1dcodes"), Convert.ToString(CyririoParameters.Instance.codeValues[7].Default), Convert.ToString(CyririoParameters.Instance.codeValues[7].Value));
                this._customCommands.Add(CyririoParameters.getCode39ShortMargin());
            }


            if (CyririoParameters.Instance.codeValues[9].Default != CyririoParameters.Instance.codeValues[9].Value)
            {
                this.addRow(Language.getTranslation("code_93"), Language.getTranslation("codesymbologien1dcodes"), Convert.ToString(CyririoParameters.Instance.codeValues[9].Default), Convert.ToString(CyririoParameters.Instance.codeValues[9].Value));
                this._customCommands.Add(CyririoParameters.getCode93());
            }

            if (CyririoParameters.Instance.codeValues[10].Default != CyririoParameters.Instance.codeValues[10].Value)
            {
                this.addRow(Language.getTranslation("code_128"), Language.getTranslation("codesymbologien1dcodes"), Convert.ToString(CyririoParameters.Instance.codeValues[10].Default), Convert.ToString(CyririoParameters.Instance.codeValues[10].Value));
                this._customCommands.Add(CyririoParameters.getCode128());
            }

            if (CyririoParameters.Instance.codeValues[11].Default != CyririoParameters.Instance.codeValues[11].Value)
            {
                this.addRow(Language.getTranslation("code_128_short_margin"),  Language.getTranslation("codesymbologien1dcodes"), Convert.ToString(CyririoParameters.Instance.codeValues[11].Default), Convert.ToString(CyririoParameters.Instance.codeValues[11].Value));
                this._customCommands.Add(CyririoParameters.getCode128ShortMargin());
            }

            if (CyririoParameters.Instance.codeValues[21].Default != CyririoParameters.Instance.codeValues[21].Value)
            {
                this.addRow(Language.getTranslation("straight_2_of_5"), Language.getTranslation("codesymbologien1dcodes"), Convert.ToString(CyririoParameters.Instance.codeValues[21].Default), Convert.ToString(CyririoParameters.Instance.codeValues[21].Value));
                // The straight 2 of 5 switch takes its command text from getIata. Each check pairs
                // a switch with a fixed command getter; nothing derives the getter from the
                // codeValues index.
                this._customCommands.Add(CyririoParameters.getIata());
            }

                // The interleaved 2 of 5 switch and its index both append getInterleaved2Of5. When
                // both differ, that sequence is collected twice and its frames appear twice in the
                // control code.
                if (CyririoParameters.Instance.codeValues[30].Default != CyririoParameters.Instance.codeValues[30].Value)
                {
                    this.addRow(Language.getTranslation("interleaved_2_of_5"), Language.getTranslation("codesymbologien1dcodes"),  Convert.ToString(CyririoParameters.Instance.codeValues[30].Default), Convert.ToString(CyririoParameters.Instance.codeValues[30].Value));
                    this._customCommands.AddRange(CyririoParameters.getInterleaved2Of5());
                }

                // As with Code 39, the index and the digit count are compared only while the
                // interleaved switch is on in Value.
                if (CyririoParameters.Instance.codeValues[30].Value && ( CyririoParameters.Instance.interleaved2of5Index.Default != CyririoParameters.Instance.interleaved2of5Index.Value))
                {
                    try
                    {
                        this.addRow(Language.getTranslation("interleaved_2_of_5"),  Language.getTranslation("codesymbologien1dcodes"), ComboBoxEntries.interleaved[CyririoParameters.Instance.interleaved2of5Index.Default].ToString(), ComboBoxEntries.interleaved[CyririoParameters.Instance.interleaved2of5Index.Value].ToString());
                    }
                    catch (Exception)
                    {
                        this.addRow(Language.getTranslation("interleaved_2_of_5"),  Language.getTranslation("codesymbologien1dcodes"), Convert.ToString(CyririoParameters.Instance.interleaved2of5Index.Default), Convert.ToString(CyririoParameters.Instance.interleaved2of5Index.Value));
                    }
                    this._customCommands.AddRange(CyririoParameters.getInterleaved2Of5());
                }

                if (CyririoParameters.Instance.codeValues[30].Value && (CyririoParameters.Instance.interleaved2of5Digits.Default != CyririoParameters.Instance.interleaved2of5Digits.Value))
                {
                    try
                    {
                        // interleaved2of5Digits indexes ComboBoxEntries.interleavedDigits
                        // directly. The digit count appends its own single command, separate from
                        // the 2 of 5 sequence.
                        this.addRow(Language.getTranslation("interleaved_2_of_5"),  Language.getTranslation("codesymbologien1dcodes"), ComboBoxEntries.interleavedDigits[CyririoParameters.Instance.interleaved2of5Digits.Default].ToString(), ComboBoxEntries.interleavedDigits[CyririoParameters.Instance.interleaved2of5Digits.Value].ToString());
                    }
                    catch (Exception)
                    {
                        this.addRow(Language.getTranslation("interleaved_2_of_5"), Language.getTranslation("codesymbologien1dcodes"), Convert.ToString(CyririoParameters.Instance.interleaved2of5Digits.Default), Convert.ToString(CyririoParameters.Instance.interleaved2of5Digits.Value));
                    }
                    this._customCommands.Add(CyririoParameters.getInterleavedDigits());
                }

            if (CyririoParameters.Instance.codeValues[20].Default != CyririoParameters.Instance.codeValues[20].Value)
            {
                this.addRow(Language.getTranslation("hongkong_2_of_5"), Language.getTranslation("codesymbologien1dcodes"),  Convert.ToString(CyririoParameters.Instance.codeValues[20].Default), Convert.ToString(CyririoParameters.Instance.codeValues[20].Value));
                this._customCommands.Add(CyririoParameters.getHonkongCode());
            }

            if (CyririoParameters.Instance.codeValues[16].Default != CyririoParameters.Instance.codeValues[16].Value)
            {
                this.addRow(Language.getTranslation("matrix_2_of_5"), Language.getTranslation("codesymbologien1dcodes"),  Convert.ToString(CyririoParameters.Instance.codeValues[16].Default), Convert.ToString(CyririoParameters.Instance.codeValues[16].Value));
                this._customCommands.Add(CyririoParameters.getMatrix2Of5());
            }

                // This index is compared whether the matrix 2 of 5 switch is on or not, unlike the
                // Code 39 and interleaved indexes. It appends the same getMatrix2Of5 command as
                // the switch, so if both differ that command is collected twice.
                if (CyririoParameters.Instance.matrix2of5Index.Default != CyririoParameters.Instance.matrix2of5Index.Value)
                {
                    try
                    {
                        this.addRow(Language.getTranslation("matrix_2_of_5"), Language.getTranslation("codesymbologien1dcodes"), ComboBoxEntries.matrix2of5[CyririoParameters.Instance.matrix2of5Index.Default].ToString(), ComboBoxEntries.matrix2of5[CyririoParameters.Instance.matrix2of5Index.Value].ToString());
                    }
                    catch (Exception)
                    {
                        this.addRow(Language.getTranslation("matrix_2_of_5"), Language.getTranslation("codesymbologien1dcodes"), Convert.ToString(CyririoParameters.Instance.matrix2of5Index.Default), Convert.ToString(CyririoParameters.Instance.matrix2of5Index.Value));
                    }
                    this._customCommands.Add(CyririoParameters.getMatrix2Of5());
                }

            if (CyririoParameters.Instance.codeValues[17].Default != CyririoParameters.Instance.codeValues[17].Value)
            {
                this.addRow(Language.getTranslation("msi_plessey"), Language.getTranslation("codesymbologien1dcodes"),  Convert.ToString(CyririoParameters.Instance.codeValues[17].Default), Convert.ToString(CyririoParameters.Instance.codeValues[17].Value));
                this._customCommands.Add(CyririoParameters.getMsiPlessey());
            }

            if (CyririoParameters.Instance.codeValues[18].Default != CyririoParameters.Instance.codeValues[18].Value)
            {
                this.addRow(Language.getTranslation("nec_2_of_5"), Language.getTranslation("codesymbologien1dcodes"), Convert.ToString(CyririoParameters.Instance.codeValues[18].Default), Convert.ToString(CyririoParameters.Instance.codeValues[18].Value));
                this._customCommands.Add(CyririoParameters.getNec2Of5());
            }

            if (CyririoParameters.Instance.codeValues[32].Default != CyririoParameters.Instance.codeValues[32].Value)
            {
                this.addRow(Language.getTranslation("pharmacode"), Language.getTranslation("codesymbologien1dcodes"), Convert.ToString(CyririoParameters.Instance.codeValues[32].Default), Convert.ToString(CyririoParameters.Instance.codeValues[32].Value));
                this._customCommands.Add(CyririoParameters.getPharmacode());
            }

            if (CyririoParameters.Instance.codeValues[34].Default != CyririoParameters.Instance.codeValues[34].Value)
            {
                this.addRow(Language.getTranslation("postcode"), Language.getTranslation("codesymbologien1dcodes"),  Convert.ToString(CyririoParameters.Instance.codeValues[34].Default), Convert.ToString(CyririoParameters.Instance.codeValues[34].Value));
                this._customCommands.Add(CyririoParameters.getPostcode());
            }

                // The postcode index follows the matrix 2 of 5 pattern. It is compared regardless
                // of the switch and appends the same getPostcode command.
                if (CyririoParameters.Instance.postcodeIndex.Default != CyririoParameters.Instance.postcodeIndex.Value)
                {
                    try
                    {
                        this.addRow(Language.getTranslation("postcode"), Language.getTranslation("codesymbologien1dcodes"), ComboBoxEntries.postcode[CyririoParameters.Instance.postcodeIndex.Default].ToString(), ComboBoxEntries.postcode[CyririoParameters.Instance.postcodeIndex.Value].ToString());
                    }
                    catch (Exception)
                    {
                        this.addRow(Language.getTranslation("postcode"), Language.getTranslation("codesymbologien1dcodes"), Convert.ToString(CyririoParameters.Instance.postcodeIndex.Default), Convert.ToString(CyririoParameters.Instance.postcodeIndex.Value));
                    }
                    this._customCommands.Add(CyririoParameters.getPostcode());
                }

            if (CyririoParameters.Instance.codeValues[33].Default != CyririoParameters.Instance.codeValues[33].Value)
            {
                this.addRow(Language.getTranslation("plessey"), Language.getTranslation("codesymbologien1dcodes"),  Convert.ToString(CyririoParameters.Instance.codeValues[33].Default), Convert.ToString(CyririoParameters.Instance.codeValues[33].Value));
                // Plessey appends getMsiPlessey, the same getter used for MSI Plessey, so if both
                // switches differ that command is collected twice.
                this._customCommands.Add(CyririoParameters.getMsiPlessey());
            }

            if (CyririoParameters.Instance.codeValues[36].Default != CyririoParameters.Instance.codeValues[36].Value)
            {
                this.addRow(Language.getTranslation("rss"), Language.getTranslation("codesymbologien1dcodes"),  Convert.ToString(CyririoParameters.Instance.codeValues[36].Default), Convert.ToString(CyririoParameters.Instance.codeValues[36].Value));
                this._customCommands.Add(CyririoParameters.getRss());
            }

            if (CyririoParameters.Instance.codeValues[25].Default != CyririoParameters.Instance.codeValues[25].Value)
            {
                this.addRow(Language.getTranslation("telepen"), Language.getTranslation("codesymbologien1dcodes"),  Convert.ToString(CyririoParameters.Instance.codeValues[25].Default), Convert.ToString(CyririoParameters.Instance.codeValues[25].Value));
                this._customCommands.Add(CyririoParameters.getTelepen());
            }

            if (CyririoParameters.Instance.codeValues[26].Default != CyririoParameters.Instance.codeValues[26].Value)
            {
                this.addRow(Language.getTranslation("trioptic"), Language.getTranslation("codesymbologien1dcodes"), Convert.ToString(CyririoParameters.Instance.codeValues[26].Default), Convert.ToString(CyririoParameters.Instance.codeValues[26].Value));
                this._customCommands.Add(CyririoParameters.getTrioptic());
            }

            if (CyririoParameters.Instance.codeValues[27].Default != CyririoParameters.Instance.codeValues[27].Value)
            {
                this.addRow(Language.getTranslation("upc"), Language.getTranslation("codesymbologien1dcodes"),  Convert.ToString(CyririoParameters.Instance.codeValues[27].Default), Convert.ToString(CyririoParameters.Instance.codeValues[27].Value));
                this._customCommands.Add(CyririoParameters.getUpc());
            }

            if (CyririoParameters.Instance.codeValues[29].Default != CyririoParameters.Instance.codeValues[29].Value)
            {
                this.addRow(Language.getTranslation("upc_extension"), Language.getTranslation("codesymbologien1dcodes"), Convert.ToString(CyririoParameters.Instance.codeValues[29].Default), Convert.ToString(CyririoParameters.Instance.codeValues[29].Value));
                this._customCommands.Add(CyririoParameters.getUpcExtension());
            }

            if (CyririoParameters.Instance.codeValues[28].Default != CyririoParameters.Instance.codeValues[28].Value)
            {
                this.addRow(Language.getTranslation("upc_short_margin"), Language.getTranslation("codesymbologien1dcodes"),  Convert.ToString(CyririoParameters.Instance.codeValues[28].Default), Convert.ToString(CyririoParameters.Instance.codeValues[28].Value));
                this._customCommands.Add(CyririoParameters.getUpcShortMargin());
            }

            if (CyririoParameters.Instance.codeValues[37].Default != CyririoParameters.Instance.codeValues[37].Value)
            {
                this.addRow(Language.getTranslation("upc_supplemental"), Language.getTranslation("codesymbologien1dcodes"),  Convert.ToString(CyririoParameters.Instance.codeValues[37].Default), Convert.ToString(CyririoParameters.Instance.codeValues[37].Value));
                this._customCommands.Add(CyririoParameters.getUpcSupplemental());
            }

            // getInfraredOptLinear supplies a sequence, so this single row can produce several
            // frames in the control code.
            if (CyririoParameters.Instance.helleIrLedsLinearcode.Default != CyririoParameters.Instance.helleIrLedsLinearcode.Value)
            {
                this.addRow(Language.getTranslation("erhoehte_ir_leistung"),Language.getTranslation("codesymbologien1dcodes"),  Convert.ToString(CyririoParameters.Instance.helleIrLedsLinearcode.Default), Convert.ToString(CyririoParameters.Instance.helleIrLedsLinearcode.Value));
                this._customCommands.AddRange(CyririoParameters.getInfraredOptLinear());
            }


            // 2D codes
            if (CyririoParameters.Instance.codeValues[0].Default != CyririoParameters.Instance.codeValues[0].Value)
            {
                // The Aztec switch and the Aztec index below both append getAztekCode, so if both
                // differ that command is collected twice.
                this.addRow(Language.getTranslation("aztek_code"),Language.getTranslation("codesymbologien2dcodes"),  Convert.ToString(CyririoParameters.Instance.codeValues[0].Default), Convert.ToString(CyririoParameters.Instance.codeValues[0].Value));
                this._customCommands.Add(CyririoParameters.getAztekCode());
            }

            // The Aztec index is compared independently of the Aztec switch. It maps through
            // ComboBoxEntries.codeart without an offset, unlike the Data Matrix index below, which
            // uses the same table shifted by one.
            if (CyririoParameters.Instance.aztekIndex.Default != CyririoParameters.Instance.aztekIndex.Value)
            {
                try
                {
                    this.addRow(Language.getTranslation("aztek_code"),Language.getTranslation("codesymbologien2dcodes"), ComboBoxEntries.codeart[CyririoParameters.Instance.aztekIndex.Default].ToString(), ComboBoxEntries.codeart[CyririoParameters.Instance.aztekIndex.Value].ToString());
                }
                catch (Exception)
                {
                    this.addRow(Language.getTranslation("aztek_code"),Language.getTranslation("codesymbologien2dcodes"), Convert.ToString(CyririoParameters.Instance.aztekIndex.Default), Convert.ToString(CyririoParameters.Instance.aztekIndex.Value));
                }
                this._customCommands.Add(CyririoParameters.getAztekCode());
            }

            if (CyririoParameters.Instance.codeValues[12].Default != CyririoParameters.Instance.codeValues[12].Value)
            {
                this.addRow(Language.getTranslation("composite"), Language.getTranslation("codesymbologien2dcodes"),  Convert.ToString(CyririoParameters.Instance.codeValues[12].Default), Convert.ToString(CyririoParameters.Instance.codeValues[12].Value));
                // getComposite supplies a sequence, and the composite index appends that same
                // sequence again. If both differ, every composite frame appears twice.
                this._customCommands.AddRange(CyririoParameters.getComposite());
            }

            if (CyririoParameters.Instance.compositeIndex.Default != CyririoParameters.Instance.compositeIndex.Value)
            {
                try
                {
                    this.addRow(Language.getTranslation("composite"), Language.getTranslation("codesymbologien2dcodes"), ComboBoxEntries.composite[CyririoParameters.Instance.compositeIndex.Default].ToString(), ComboBoxEntries.composite[CyririoParameters.Instance.compositeIndex.Value].ToString());
                }
                catch (Exception)
                {
                    this.addRow(Language.getTranslation("composite"), Language.getTranslation("codesymbologien2dcodes"), Convert.ToString(CyririoParameters.Instance.compositeIndex.Default), Convert.ToString(CyririoParameters.Instance.compositeIndex.Value));
                }
                this._customCommands.AddRange(CyririoParameters.getComposite());
            }

            // The decode time limit has no entry table, so its Default and Value are shown as
            // plain converted text.
            if (CyririoParameters.Instance.dekodierZeitLimit.Default != CyririoParameters.Instance.dekodierZeitLimit.Value)
            {
                this.addRow(Language.getTranslation("zeitintervall_zwischen_beiden_lesungen"), Language.getTranslation("codesymbologien2dcodes"), Convert.ToString(CyririoParameters.Instance.dekodierZeitLimit.Default), Convert.ToString(CyririoParameters.Instance.dekodierZeitLimit.Value));
                this._customCommands.Add(CyririoParameters.getDekodierZeitLimit());
            }


                if (CyririoParameters.Instance.codeValues[14].Default != CyririoParameters.Instance.codeValues[14].Value)
                {
                    this.addRow(Language.getTranslation("data_matrix"),Language.getTranslation("codesymbologien2dcodes"), Convert.ToString(CyririoParameters.Instance.codeValues[14].Default), Convert.ToString(CyririoParameters.Instance.codeValues[14].Value));
                    // The Data Matrix switch and its index share getDataMatrix, so if both differ
                    // that command is collected twice.
                    this._customCommands.Add(CyririoParameters.getDataMatrix());
                }

                // datamatrixIndex is shifted down by one before it indexes codeart, so Value 0 has
                // no entry and is excluded here. For example, Value 2 shows codeart[1]. A Default
                // of 0 would index codeart[-1], which throws, and the catch then shows both raw
                // numbers.
                if ((CyririoParameters.Instance.datamatrixIndex.Default != CyririoParameters.Instance.datamatrixIndex.Value) && ( CyririoParameters.Instance.datamatrixIndex.Value > 0))
                {
                        try
                        {
                            this.addRow(Language.getTranslation("data_matrix"), Language.getTranslation("codesymbologien2dcodes"), ComboBoxEntries.codeart[CyririoParameters.Instance.datamatrixIndex.Default - 1].ToString(), ComboBoxEntries.codeart[CyririoParameters.Instance.datamatrixIndex.Value - 1].ToString());
                        }
                        catch (Exception)
                        {
                            this.addRow(Language.getTranslation("data_matrix"), Language.getTranslation("codesymbologien2dcodes"), Convert.ToString(CyririoParameters.Instance.datamatrixIndex.Default), Convert.ToString(CyririoParameters.Instance.datamatrixIndex.Value));
                        }
                        this._customCommands.Add(CyririoParameters.getDataMatrix());
                }

            if (CyririoParameters.Instance.codeValues[13].Default != CyririoParameters.Instance.codeValues[13].Value)
            {
                this.addRow(Language.getTranslation("data_matrix_rechteckig"),Language.getTranslation("codesymbologien2dcodes"),  Convert.ToString(CyririoParameters.Instance.codeValues[13].Default), Convert.ToString(CyririoParameters.Instance.codeValues[13].Value));
                this._customCommands.Add(CyririoParameters.getDataMatrixRectangle());
            }

                // This row reuses the data_matrix label, so several rows with the same name can
                // appear next to each other after sorting.
                if (CyririoParameters.Instance.dataMatrixOptimierung.Default != CyririoParameters.Instance.dataMatrixOptimierung.Value)
                {
                    try
                    {
                        this.addRow(Language.getTranslation("data_matrix"),Language.getTranslation("codesymbologien2dcodes"), ComboBoxEntries.data_matrix_optimierung[CyririoParameters.Instance.dataMatrixOptimierung.Default].ToString(), ComboBoxEntries.data_matrix_optimierung[CyririoParameters.Instance.dataMatrixOptimierung.Value].ToString());
                    }
                    catch (Exception)
                    {
                        this.addRow(Language.getTranslation("data_matrix"),Language.getTranslation("codesymbologien2dcodes"), Convert.ToString(CyririoParameters.Instance.dataMatrixOptimierung.Default), Convert.ToString(CyririoParameters.Instance.dataMatrixOptimierung.Value));
                    }
                    this._customCommands.Add(CyririoParameters.getDataMatrixOptimierung());
                }

            if (CyririoParameters.Instance.codeValues[19].Default != CyririoParameters.Instance.codeValues[19].Value)
            {
                this.addRow(Language.getTranslation("han_xin_code"),Language.getTranslation("codesymbologien2dcodes"),  Convert.ToString(CyririoParameters.Instance.codeValues[19].Default), Convert.ToString(CyririoParameters.Instance.codeValues[19].Value));
                this._customCommands.Add(CyririoParameters.getHanXinCode());
            }

            if (CyririoParameters.Instance.codeValues[15].Default != CyririoParameters.Instance.codeValues[15].Value)
            {
                this.addRow(Language.getTranslation("maxicode"),Language.getTranslation("codesymbologien2dcodes"),  Convert.ToString(CyririoParameters.Instance.codeValues[15].Default), Convert.ToString(CyririoParameters.Instance.codeValues[15].Value));
                this._customCommands.Add(CyririoParameters.getMaxicode());
            }

            if (CyririoParameters.Instance.codeValues[22].Default != CyririoParameters.Instance.codeValues[22].Value)
            {
                this.addRow(Language.getTranslation("pdf_417"),Language.getTranslation("codesymbologien2dcodes"),  Convert.ToString(CyririoParameters.Instance.codeValues[22].Default), Convert.ToString(CyririoParameters.Instance.codeValues[22].Value));
                this._customCommands.Add(CyririoParameters.getPdf417());
            }

            if (CyririoParameters.Instance.codeValues[24].Default != CyririoParameters.Instance.codeValues[24].Value)
            {
                this.addRow(Language.getTranslation("macro_pdf_417"),Language.getTranslation("codesymbologien2dcodes"),  Convert.ToString(CyririoParameters.Instance.codeValues[24].Default), Convert.ToString(CyririoParameters.Instance.codeValues[24].Value));
                this._customCommands.Add(CyririoParameters.getMacroPdf417());
            }

            if (CyririoParameters.Instance.codeValues[23].Default != CyririoParameters.Instance.codeValues[23].Value)
            {
                this.addRow(Language.getTranslation("micro_pdf_417"),Language.getTranslation("codesymbologien2dcodes"),  Convert.ToString(CyririoParameters.Instance.codeValues[23].Default), Convert.ToString(CyririoParameters.Instance.codeValues[23].Value));
                this._customCommands.Add(CyririoParameters.getMicroPdf417());
            }


            if (CyririoParameters.Instance.codeValues[35].Default != CyririoParameters.Instance.codeValues[35].Value)
            {
                this.addRow(Language.getTranslation("qr_code"),Language.getTranslation("codesymbologien2dcodes"),  Convert.ToString(CyririoParameters.Instance.codeValues[35].Default), Convert.ToString(CyririoParameters.Instance.codeValues[35].Value));
                this._customCommands.Add(CyririoParameters.getQrCode());
            }

            // The QR checksum is compared on its own, whether the QR switch is on or not.
            if (CyririoParameters.Instance.qrChecksummeEin.Default != CyririoParameters.Instance.qrChecksummeEin.Value)
            {
                this.addRow(Language.getTranslation("qr_code_checksumme"), Language.getTranslation("codesymbologien2dcodes"),  Convert.ToString(CyririoParameters.Instance.qrChecksummeEin.Default), Convert.ToString(CyririoParameters.Instance.qrChecksummeEin.Value));
                this._customCommands.Add(CyririoParameters.getQrChecksum());
            }

            // Like the linear IR switch, this appends a sequence, here from
            // getInfraredOptDataMatrix.
            if (CyririoParameters.Instance.helleIrLedsDatamatrix.Default != CyririoParameters.Instance.helleIrLedsDatamatrix.Value)
            {
                this.addRow(Language.getTranslation("erhoehte_ir_leistung_inverse_codes"),Language.getTranslation("codesymbologien2dcodes"),  Convert.ToString(CyririoParameters.Instance.helleIrLedsDatamatrix.Default), Convert.ToString(CyririoParameters.Instance.helleIrLedsDatamatrix.Value));
                this._customCommands.AddRange(CyririoParameters.getInfraredOptDataMatrix());
            }

           

        }

    

        /// <summary>
        /// Normalizes the two value texts, adds a row of name, category, default and current value,
        /// and re-sorts by the first column. Rows therefore appear alphabetically by translated
        /// name rather than in the order compareValues checks them.
        /// </summary>
        public void addRow(string name, string tab, string defaultValue, string currentValue)
        {
            // Only the exact texts True and False, as Convert.ToString produces for a bool, are
            // replaced. Entry texts and numbers pass through unchanged.
            if(defaultValue == "True")
            {
                defaultValue = Language.getTranslation("eingeschaltet");
            }
            else if (defaultValue == "False")
            {
                defaultValue = Language.getTranslation("ausgeschaltet");
            }
            if (currentValue == "True")
            {
                currentValue = Language.getTranslation("eingeschaltet");
            }
            else if (currentValue == "False")
            {
                currentValue = Language.getTranslation("ausgeschaltet");
            }
            // Empty texts become a dash. A null value fails both comparisons and is stored in the
            // cell as null.
            if (defaultValue == string.Empty)
            {
                defaultValue = "-";
            }
            if (currentValue == string.Empty)
            {
                currentValue = "-";
            }
            // Each added row shows the grid panel and hides the all-default label, and nothing in
            // this class switches them back. With no differences, addRow is never called and the
            // designer state stays.
            this.panel1.Visible = true;
            this.omniLabel_AlleParameterAufStandardwert.Visible = false;
            this.dataGridView_NichtDefaultParameter.Rows.Add(new object[] { name, tab, defaultValue, currentValue });
            // Sorting after every insert keeps the order correct at any moment, at the cost of one
            // full sort per row added.
            this.dataGridView_NichtDefaultParameter.Sort(this.dataGridView_NichtDefaultParameter.Columns[0], ListSortDirection.Ascending);

        }

        /// <summary>
        /// Builds the control code from the checkbox and the commands gathered at construction,
        /// then shows it in a dialog. Nothing is sent to the sensor by this method.
        /// </summary>
        private void omniButton_SteuercodeEigeneEinstellungen_Click(object sender, EventArgs e)
        {
            // control code

            // header
            byte[] btResetHeader = { 0x01, 0x58, 0x1D, 0x02 };

            // end code\transmit code
            byte[] btEndresetCode = { 0x04 };

            // Created before the try, so the finally disposes it after the dialog closes, and also
            // if building the string throws.
            FormShowControlCode f = new FormShowControlCode();

            try
            {

                // Collects frames in this order: the optional J frame, one frame per collected
                // command, then the closing W frame.
                string controlCodeString = string.Empty;

                // Hint lines shown under the code in the dialog, each ending with a newline
                // character.
                string controlCodeHints = string.Empty;
                // Defaultwerte des Sensors setzen
                if (this.omniCheckBox_SensorZunaechstZuruecksetzen.Checked)
                {
                    // The header and end bytes are converted with Encoding.Default each time, so
                    // the exact characters in the string depend on that encoding.
                    controlCodeString += Encoding.Default.GetString(btResetHeader) + "J" + Encoding.Default.GetString(btEndresetCode);
                    controlCodeHints += Language.getTranslation("einstellungen_zuruecksetzen") + "\n";
                }

                // The own-settings hint is added whenever any command was collected, even if all
                // of them are null or empty and produce no frame.
                if (this._customCommands.Count >0)
                {
                    controlCodeHints += Language.getTranslation("eigene_einstellungen") + "\n";
                }

                foreach (string ccc in this._customCommands)
                {
                    // Skipping null and empty commands avoids a frame with the header directly
                    // followed by the end byte.
                    if(ccc != null && ccc != string.Empty)
                    {
                    // Every command gets its own header and end bytes, so a sequence added through
                    // AddRange becomes several consecutive frames.
                    controlCodeString += Encoding.Default.GetString(btResetHeader) + ccc + Encoding.Default.GetString(btEndresetCode);
                    }
                }
                // Added unconditionally, so even with the checkbox cleared and no commands
                // collected, the code contains this one frame.
                controlCodeString += Encoding.Default.GetString(btResetHeader) + "W" + Encoding.Default.GetString(btEndresetCode);

                // CodeText receives the frames as built, header and end characters included.
                f.CodeText = controlCodeString;
                f.UnderlineText = controlCodeHints;

                f.ShowHint = false;

                // Modal, with this control as owner. The method waits here until the dialog
                // closes, and only then does the finally dispose it.
                f.ShowDialog(this);
            }
            finally
            {
                if (f != null)
                {
                    f.Dispose();
                }
            }
        }

        /// <summary>
        /// Keeps the grid width in step with the lower table. The first table column is capped at
        /// 406 pixels once the own-settings box is wider than 566, and otherwise takes 64 percent
        /// of the box width.
        /// </summary>
        private void CyririoDefaulteinstellungen_Resize(object sender, EventArgs e)
        {
            if (this.omniGroupBox_SteuercodeEigeneEinstellungen.Width > 566)
            {
                this.tableLayoutPanel1.ColumnStyles[0].Width = 406;
            }
            else
            {
                // For example, a box 500 wide gives 320. At 566, the product 362.24 is truncated
                // to 362, so widths just above 566 switch straight to the cap of 406.
                this.tableLayoutPanel1.ColumnStyles[0].Width = (int)(this.omniGroupBox_SteuercodeEigeneEinstellungen.Width * 0.64);
            }
            // A height of 0 in MaximumSize means no height limit. The auto-sized label is bounded
            // only in width and wraps at the box width.
            this.omniLabel_AlleParameterAufStandardwert.MaximumSize = new Size(this.omniGroupBox_SteuercodeEigeneEinstellungen.Width, 0);
            // The grid spans the first column, a 9-pixel gap and the button. With the designer's
            // 113-pixel button and a 406 column, that gives 528.
            this.dataGridView_NichtDefaultParameter.Width = (int)this.tableLayoutPanel1.ColumnStyles[0].Width + 9 + this.omniButton_SteuercodeEigeneEinstellungen.Width;
        }
    }
}
