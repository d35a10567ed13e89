namespace LORVINOR.Sensors.Cyririo
{
    /// <summary>
    /// Die 1D-Codearten der Codesymbologie-Tabelle. Die Namen sind zugleich die
    /// Übersetzungsschlüssel der Tabellenzeilen.
    /// </summary>
    public enum CodeSymbologies1D
    {
        none,
        code_11,
        code_32,
        code_39,
        code_93,
        code_128,
        rss,
        interleaved_2_of_5,
        matrix_2_of_5,
        msi_plessey,
        nec_2_of_5,
        pharmacode,
        plessey,
        postcode,
        straight_2_of_5,
        telepen,
        trioptic,
        upc,
        codabar,
        codablock_f,
        hongkong_2_of_5
    }

    /// <summary>
    /// Stellen in CyririoParameters.codeValues, die die Optionen der 1D-Codes ansprechen
    /// </summary>
    public enum INDEX_ARRAY_HOST_ACK_03
    {
        Code39Ein_Aus = 5,
        Code39Extended = 6,
        Code39ShortMargin = 7,
        Code128StandardEin = 10,
        Code128ShortMarginEin = 11,
        Nec2Of5Ein = 18,
        TriopticEin = 26,
        Code11Ein = 31
    }
}
