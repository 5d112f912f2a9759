namespace Prime.DataBaseSchema
{
    /// <summary>
    /// Explicit and contiguous from 0 to 35, which is 36 columns. These differ from
    /// ZeitEintragFields, e.g. FilialeID is 5 here and 4 there.
    /// </summary>
    public enum TimeRecordSchemaColumns
    {
        ID = 0,
        MitarbeiterID = 1,
        MAbteilungID = 2,
        MFilialeID = 3,
        TaetigkeitID = 4,
        FilialeID = 5,
        AbteilungID = 6,
        KundeID = 7,
        ProjektID = 8,
        VorgangID = 9,
        TarifID = 10,
        ZeitDauer = 11,
        Prozent = 12,
        vonZeit = 13,
        bisZeit = 14,
        MittagMin = 15,
        Datum = 16,
        Erstelldatum = 17,
        Bezeichnung = 18,
        IsService = 19,
        TFPreis = 20,
        PFPreis = 21,
        KFPreis = 22,
        MFIntern = 23,
        MFVK = 24,
        MFKKosten = 25,
        MFSKosten = 26,
        ZuordnungsID = 27,
        StellenKuerzel = 28,
        PlaceId = 29,
        DeviceId = 30,
        AuftragsNr = 31,
        AbrechnungsNr = 32,
        ActivityTypeGUID = 33,
        ActivityTypePrice = 34,
        ActivityTypeCost = 35,
    }

}
