/*
 * Holds one shared instance whose public fields carry a DataSet, purchaser code and name, EOS
 * classification and a date range between forms and the report. The static constructor creates the
 * instance, so Instance returns the same object on every call.
 */
using System.Data;

namespace TRIAL.WELLATRA.OrderPurchase
{
    public class Singleton
    {
        private static Singleton instance;

        public DataSet ds;
        public string strPurchaserCD;
        public string strPurchaserName;
        public string strEOSClassification;

        public string strStartDate;
        public string strEndDate;

        static Singleton()
        {
            instance = new Singleton();
        }

        public static Singleton Instance
        {
            get
            {
                if (instance == null)
                    instance = new Singleton();
                return instance;
            }
        }

        public Singleton()
        { 
        
        }
    }
}
