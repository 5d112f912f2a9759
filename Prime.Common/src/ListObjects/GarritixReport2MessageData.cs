/*
 * Serializable record pairing a project id with decimal hours.
 */
using System;

namespace Prime.ListObjects
{
    [Serializable]
    public class GarritixReport2MessageData
    {
        public int ProjectId { get; set; }
        public decimal Hours { get; set; }
    }
}
