/*
 * Carries an employee id together with lists of employees and of travel-cost checker and regulator
 * data, and maps numeric travel states to German status labels.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Prime.DataObjects;

namespace Prime.Common.TravelCosts
{
    public class TravelCostDetailsMessage
    {
        public TravelCostDetailsMessage() { }

        public TravelCostDetailsMessage(Int32 employeeId)
        {
            EmployeeId = employeeId;
        }

        public Int32 EmployeeId { get; set; }
        /// <summary>
        /// The list properties start as null; neither constructor creates them.
        /// </summary>
        public List<EmployeeData> ValidCheckEmployees { get; set; }
        public List<EmployeeData> ValidRegulateEmployees { get; set; }
        public List<TravelConfirmersData> TravelcostsCheckEmployeeData { get; set; }
        public List<TravelRegulatorsData> TravelCostsRegulationEmployeeData { get; set; }
    }

    public class TravelState
    {
        /// <summary>
        /// Codes 1 to 8 each map to one label; any other value, including 0 or a negative code,
        /// returns an empty string.
        /// </summary>
        public static string GetState(int state)
        {
            switch (state)
            {
                case 1:
                    return "Erfasst";
                case 2:
                    return "Freigegeben";
                case 3:
                    return "Bewilligt";
                case 4:
                    return "Abgelehnt";
                case 5:
                    return "Storno";
                case 6:
                    return "Ausgeglichen";
                case 7:
                    return "Berechnet";
                case 8:
                    return "Korrigiert";
                default:
                    return String.Empty;
            }
        }
    }
}
