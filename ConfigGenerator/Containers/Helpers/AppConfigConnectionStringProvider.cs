using System;
using ValteMex.Data;
using System.Configuration;
using ConfigGenerator;

namespace Containers.Helpers
{
    public class AppConfigConnectionStringProvider : IConnectionStringProvider
    {
        public string ConnectionString
        {
            get
            {
                string temp = ConfigurationManager.ConnectionStrings["OleDb"].ConnectionString;
                temp = temp.Replace("Data Source='.\\ConfigGenerator.mdb", 
                        "Data Source='" + DatabaseClass.DatabasePath);
                return temp;
            }
            set
            {
                throw new NotSupportedException();
            }
        }
    }
}
