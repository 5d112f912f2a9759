namespace Prime.Common.TravelCosts
{
    /// <summary>
    /// No member is 0, so a default-initialised value has no name. Numbers do not follow list order
    /// (Corrected 8 comes before Balanced 6), so keep them fixed when reordering.
    /// </summary>
    public enum TravelCostStates
    {
        //Kosten Einreichen
        Created = 1,

        //Kosten zur Annahme einreichen
        Published = 2,

        //Kosten angenommen
        Accepted = 3,

        //Kosten abgelehnt
        Denied = 4,

        //Kosten zurückgezogen
        Canceled = 5,

        //Kosten Korrigiert und wieder eingereicht
        Corrected = 8,

        //Verrechnet
        Balanced = 6,

        ///kalkuliert -> noch unklar wie notwendig diese Stufe ist. Nutzen eventuell zur Auswertung.
        ///
        ///  NOCH NICHT IM System!
        ///
        Calculated = 7
    }

    /// <summary>
    /// Sonstige is 100, apart from the categories 1 to 10.
    /// </summary>
    public enum TravelCostsCategoryType
    {
        ///
        /// Fahrtkosten aller Fahrzeugtypen, also auch Bahnfahrt, etc.
        /// 
        Fahrtkosten = 1,

        ///
        /// Nur bei autopflichtigen Belegen einsehbar, incl. Verrechnung,
        /// ist nicht mehr editierbar, und ist im TravelCostCategoryData Klasse dauerhaft auf True gesetzt
        /// 
        BeleghafteFahrtkosten = 2,

        ///
        /// Verpflegung
        /// 
        Verpflegung = 3,

        ///
        /// Übernachtung
        /// 
        Uebernachtung = 4,

        ///
        /// Nebenkosten
        /// 
        Nebenkosten = 5,

        ///
        /// Treibstoff
        /// 
        Treibstoff = 6,

        ///
        /// Wagenpflege
        /// 
        Wagenpflege = 7,

        ///
        /// Reparaturen
        /// 
        Reparaturen = 8,

        ///
        /// Parkgebühren
        /// 
        Parkgebuehren = 9,

        ///
        /// Eingereichte Kosten (nicht im System!)
        /// 
        EingereichteKosten = 10,

        ///
        /// Sonstige
        /// 
        Sonstige = 100

    }
    /// <summary>
    /// Names repeat in TravelCostDefaultAccountTypes with other numbers (Driving 2 there, 1 here),
    /// so do not cast between the two.
    /// </summary>
    public enum TravelCostDefaultCategoryIds
    {
        Driving = 1,
        NormalEating = 2,
        Sleeping = 3,
        Additional = 4,
        BreakFast = 5,
        Booked = 6,
    }
    public enum TravelCostDefaultAccountTypes
    {
        Regular = 1,
        Driving = 2,
        Booked = 3,
    }

}
