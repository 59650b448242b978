/*
 * Records one status entry with a code, a message and the local time of creation;
 * DynamicLegend.RefreshLastUpdate replaces the whole entry on each call.
 */
using System;

namespace TelvoTor.Revit.DynamicLegend.Serialization
{
    public class LastUpdateData
    {
        public string Code;
        public DateTime Time;
        public string Message;
        
        public LastUpdateData() { }

        public LastUpdateData(string Code, string Message)
        {
            this.Time = DateTime.Now;
            this.Code = Code;
            this.Message = Message;
        }

        /// <summary>
        /// Prints the time in the current culture's default format, then the message; Code is not
        /// included.
        /// </summary>
        public override string ToString()
        {
            try
            {
                return Time.ToString() + " - " + Message;
            }
            catch (Exception){ }
            return "";
        }
    }
}
