using System;
using System.Collections.Generic;

namespace AutonomicComputingLibrary.MAPE
{
    /// <summary>
    /// Keeps, per sensor, the healing objects and action names to run when that sensor alerts.
    /// </summary>
    class Analyze
    {
        private Dictionary<string, List<Tuple<dynamic, string>>> mappings = new Dictionary<string, List<Tuple<dynamic, string>>>();

        public void InitConfig(string sensorName, List<Tuple<dynamic, string>> mappingList)
        {
            mappings[sensorName] = mappingList;
        }

        /// <summary>
        /// Runs every action mapped to the sensor that raised the alert.
        /// </summary>
        public void Error(string sensorName)
        {
            foreach (Tuple<dynamic, string> action in mappings[sensorName])
            {
                new Execute(action.Item1, action.Item2);
            }
        }
    }
}
