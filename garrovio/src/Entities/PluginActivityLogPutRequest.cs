/*
 * Body of an activity log PUT: a UTC creation time plus component and operation names.
 */
using System;

namespace garrovio.Entities
{
    public class PluginActivityLogPutRequest
    {
        public DateTime DateCreatedUTC { get; set; }
        public string Component { get; set; }
        public string Operation { get; set; }
    }
}
