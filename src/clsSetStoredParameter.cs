/*
 * Builds arrays of SqlParameter objects for calling SQL Server stored procedures through ADO.NET,
 * with one overload for each shape of argument list. Every overload takes the values first and
 * then the parameter names in the same order. It creates one SqlParameter per value and name pair,
 * types it Int for an int value or VarChar for a string value, assigns the value, and returns the
 * new array. The class keeps no fields, so instances share nothing and the methods can be called
 * in any order, each call returning a fresh array that the caller owns. The C# compiler picks the
 * overload from the count and types of the arguments.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace TRIAL.WELLATRA.OrderPurchase
    {
    /// <summary>
    /// A stateless helper whose only members are an empty constructor, an empty finalizer and the
    /// setSqlParameter overloads, so one instance can be reused for any number of calls and the
    /// arrays it returns never alias one another.
    /// </summary>
    public class clsSetStoredParameter
        {
        /// <summary>
        /// There is nothing to initialise, because no method reads or writes instance data.
        /// </summary>
        public clsSetStoredParameter()
            { }
        /// <summary>
        /// Does no work, since there is nothing to release: each method only allocates the array it
        /// returns.
        /// </summary>
        ~clsSetStoredParameter()
            { }

        public SqlParameter[] setSqlParameter(int intParameterValue, String strStoredparameter)
            {
            // The array length equals the number of values, and every slot is filled below before
            // the return, so callers never get a null element.
            SqlParameter[] objSqlParameter = new SqlParameter[1];
            // The type is set explicitly rather than inferred from the value, so the parameter
            // goes to the server as a SQL int.
            objSqlParameter[0] = new SqlParameter(strStoredparameter, SqlDbType.Int);
            // The int is boxed into the object-typed Value property.
            objSqlParameter[0].Value = intParameterValue;
            return objSqlParameter;
            }
        

        /// <summary>
        /// Builds two parameters, an Int first and a VarChar second. Position decides the pairing,
        /// since value i goes under name i: intFirstParameterValue goes under
        /// strFirstStoredparameter and strSecParameterValue under strSecStoredparameter. Swapping
        /// the two name arguments would send the number under the text parameter's name.
        /// </summary>
        public SqlParameter[] setSqlParameter(int intFirstParameterValue, String strSecParameterValue, string strFirstStoredparameter, String strSecStoredparameter)
            {
            SqlParameter[] objSqlParameter = new SqlParameter[2];
            // In every overload whose first value is an int, slot 0 holds that int, which keeps
            // the first position numeric across these shapes.
            objSqlParameter[0] = new SqlParameter(strFirstStoredparameter, SqlDbType.Int);
            objSqlParameter[0].Value = intFirstParameterValue;
            // Only the name and type are set here, and the string value is then assigned as is,
            // with no length, trimming or emptiness check in this method.
            objSqlParameter[1] = new SqlParameter(strSecStoredparameter, SqlDbType.VarChar);
            objSqlParameter[1].Value = strSecParameterValue;
            // The caller attaches the returned array to a command; nothing in this class runs SQL.
            return objSqlParameter;
            }

        public SqlParameter[] setSqlParameter(int intFirstParameterValue, String strSecParameterValue, int intThirdParameterValue, int intFourthParameterValue, int intFifthParameterValue, string strFirstStoredparameter, String strSecStoredparameter, String strThirdStoredparameter, String strFourthStoredparameter, String strFifthStoredparameter)
            {
            // Indexes 0 through 4 are each filled exactly once below, in argument order.
            SqlParameter[] objSqlParameter = new SqlParameter[5];
            objSqlParameter[0] = new SqlParameter(strFirstStoredparameter, SqlDbType.Int);
            objSqlParameter[0].Value = intFirstParameterValue;
            // Only the second slot carries text, and every slot from index 2 onward repeats the
            // Int pattern.
            objSqlParameter[1] = new SqlParameter(strSecStoredparameter, SqlDbType.VarChar);
            objSqlParameter[1].Value = strSecParameterValue;
            objSqlParameter[2] = new SqlParameter(strThirdStoredparameter, SqlDbType.Int);
            objSqlParameter[2].Value = intThirdParameterValue;
            objSqlParameter[3] = new SqlParameter(strFourthStoredparameter, SqlDbType.Int);
            objSqlParameter[3].Value = intFourthParameterValue;
            objSqlParameter[4] = new SqlParameter(strFifthStoredparameter, SqlDbType.Int);
            objSqlParameter[4].Value = intFifthParameterValue;
            return objSqlParameter;
            }

        /// <summary>
        /// Builds six parameters: the five-parameter layout plus one more Int at index 5, named by
        /// the last argument, strSixthStoredparameter.
        /// </summary>
        public SqlParameter[] setSqlParameter(int intFirstParameterValue, String strSecParameterValue, int intThirdParameterValue, int intFourthParameterValue, int intFifthParameterValue, int intSixthParameterValue, string strFirstStoredparameter, String strSecStoredparameter, String strThirdStoredparameter, String strFourthStoredparameter, String strFifthStoredparameter, String strSixthStoredparameter)
            {
            // The length of 6 matches the six value arguments, and the six names follow them in
            // the signature.
            SqlParameter[] objSqlParameter = new SqlParameter[6];
            objSqlParameter[0] = new SqlParameter(strFirstStoredparameter, SqlDbType.Int);
            objSqlParameter[0].Value = intFirstParameterValue;
            objSqlParameter[1] = new SqlParameter(strSecStoredparameter, SqlDbType.VarChar);
            objSqlParameter[1].Value = strSecParameterValue;
            objSqlParameter[2] = new SqlParameter(strThirdStoredparameter, SqlDbType.Int);
            objSqlParameter[2].Value = intThirdParameterValue;
            objSqlParameter[3] = new SqlParameter(strFourthStoredparameter, SqlDbType.Int);
            objSqlParameter[3].Value = intFourthParameterValue;
            objSqlParameter[4] = new SqlParameter(strFifthStoredparameter, SqlDbType.Int);
            objSqlParameter[4].Value = intFifthParameterValue;
            // This is the extra Int slot compared with the five-value overload.
            objSqlParameter[5] = new SqlParameter(strSixthStoredparameter, SqlDbType.Int);
            objSqlParameter[5].Value = intSixthParameterValue;
            return objSqlParameter;
            }

        /// <summary>
        /// Builds seven parameters: an Int, a VarChar, then five Ints. Arguments 1 to 7 are values
        /// and 8 to 14 are names. Because the leading value types match those of the neighbouring
        /// overloads, the argument count is what lets the compiler choose this one.
        /// </summary>
        public SqlParameter[] setSqlParameter(int intFirstParameterValue, String strSecParameterValue, int intThirdParameterValue, int intFourthParameterValue, int intFifthParameterValue, int intSixthParameterValue,int intSeventhParameterValue,string strFirstStoredparameter, String strSecStoredparameter, String strThirdStoredparameter, String strFourthStoredparameter, String strFifthStoredparameter, String strSixthStoredparameter,String strSeventhStoredparameter)
            {
            // One slot per value, indexes 0 through 6.
            SqlParameter[] objSqlParameter = new SqlParameter[7];
            objSqlParameter[0] = new SqlParameter(strFirstStoredparameter, SqlDbType.Int);
            objSqlParameter[0].Value = intFirstParameterValue;
            objSqlParameter[1] = new SqlParameter(strSecStoredparameter, SqlDbType.VarChar);
            objSqlParameter[1].Value = strSecParameterValue;
            objSqlParameter[2] = new SqlParameter(strThirdStoredparameter, SqlDbType.Int);
            objSqlParameter[2].Value = intThirdParameterValue;
            objSqlParameter[3] = new SqlParameter(strFourthStoredparameter, SqlDbType.Int);
            objSqlParameter[3].Value = intFourthParameterValue;
            objSqlParameter[4] = new SqlParameter(strFifthStoredparameter, SqlDbType.Int);
            objSqlParameter[4].Value = intFifthParameterValue;
            objSqlParameter[5] = new SqlParameter(strSixthStoredparameter, SqlDbType.Int);
            objSqlParameter[5].Value = intSixthParameterValue;
            // The last slot, index 6, takes the seventh value and the seventh name.
            objSqlParameter[6] = new SqlParameter(strSeventhStoredparameter, SqlDbType.Int);
            objSqlParameter[6].Value = intSeventhParameterValue;
            return objSqlParameter;
            }

        /// <summary>
        /// Builds eight parameters: an Int, a VarChar, then six Ints. The next overload has the
        /// same number of arguments and differs only in the second value, so passing a string there
        /// selects this one and passing an int selects the all-Int version.
        /// </summary>
        public SqlParameter[] setSqlParameter(int intFirstParameterValue, String strSecParameterValue, int intThirdParameterValue, int intFourthParameterValue, int intFifthParameterValue, int intSixthParameterValue, int intSeventhParameterValue, int intEighthParameterValue, string strFirstStoredparameter, String strSecStoredparameter, String strThirdStoredparameter, String strFourthStoredparameter, String strFifthStoredparameter, String strSixthStoredparameter, String strSeventhStoredparameter, String strEighthStoredparameter)
            {
            SqlParameter[] objSqlParameter = new SqlParameter[8];
            objSqlParameter[0] = new SqlParameter(strFirstStoredparameter, SqlDbType.Int);
            objSqlParameter[0].Value = intFirstParameterValue;
            // This VarChar slot at index 1 is what separates the method from the all-Int
            // eight-parameter overload below.
            objSqlParameter[1] = new SqlParameter(strSecStoredparameter, SqlDbType.VarChar);
            objSqlParameter[1].Value = strSecParameterValue;
            objSqlParameter[2] = new SqlParameter(strThirdStoredparameter, SqlDbType.Int);
            objSqlParameter[2].Value = intThirdParameterValue;
            objSqlParameter[3] = new SqlParameter(strFourthStoredparameter, SqlDbType.Int);
            objSqlParameter[3].Value = intFourthParameterValue;
            objSqlParameter[4] = new SqlParameter(strFifthStoredparameter, SqlDbType.Int);
            objSqlParameter[4].Value = intFifthParameterValue;
            objSqlParameter[5] = new SqlParameter(strSixthStoredparameter, SqlDbType.Int);
            objSqlParameter[5].Value = intSixthParameterValue;
            objSqlParameter[6] = new SqlParameter(strSeventhStoredparameter, SqlDbType.Int);
            objSqlParameter[6].Value = intSeventhParameterValue;
            // Index 7 is the last valid slot of the eight-element array.
            objSqlParameter[7] = new SqlParameter(strEighthStoredparameter, SqlDbType.Int);
            objSqlParameter[7].Value = intEighthParameterValue;
            return objSqlParameter;
            }

        public SqlParameter[] setSqlParameter(int intFirstParameterValue, int intSecParameterValue, int intThirdParameterValue, int intFourthParameterValue, int intFifthParameterValue, int intSixthParameterValue, int intSeventhParameterValue, int intEighthParameterValue, string strFirstStoredparameter, String strSecStoredparameter, String strThirdStoredparameter, String strFourthStoredparameter, String strFifthStoredparameter, String strSixthStoredparameter, String strSeventhStoredparameter, String strEighthStoredparameter)
            {
            SqlParameter[] objSqlParameter = new SqlParameter[8];
            objSqlParameter[0] = new SqlParameter(strFirstStoredparameter, SqlDbType.Int);
            objSqlParameter[0].Value = intFirstParameterValue;
            // Of all the overloads in the class, this is the only one whose index 1 is typed Int,
            // matching its int second value.
            objSqlParameter[1] = new SqlParameter(strSecStoredparameter, SqlDbType.Int);
            objSqlParameter[1].Value = intSecParameterValue;
            objSqlParameter[2] = new SqlParameter(strThirdStoredparameter, SqlDbType.Int);
            objSqlParameter[2].Value = intThirdParameterValue;
            objSqlParameter[3] = new SqlParameter(strFourthStoredparameter, SqlDbType.Int);
            objSqlParameter[3].Value = intFourthParameterValue;
            objSqlParameter[4] = new SqlParameter(strFifthStoredparameter, SqlDbType.Int);
            objSqlParameter[4].Value = intFifthParameterValue;
            objSqlParameter[5] = new SqlParameter(strSixthStoredparameter, SqlDbType.Int);
            objSqlParameter[5].Value = intSixthParameterValue;
            objSqlParameter[6] = new SqlParameter(strSeventhStoredparameter, SqlDbType.Int);
            objSqlParameter[6].Value = intSeventhParameterValue;
            objSqlParameter[7] = new SqlParameter(strEighthStoredparameter, SqlDbType.Int);
            objSqlParameter[7].Value = intEighthParameterValue;
            return objSqlParameter;
            }

        /// <summary>
        /// Builds nine parameters: an Int, a VarChar, then seven Ints, taking eighteen arguments
        /// with the nine values first and the nine names last.
        /// </summary>
        public SqlParameter[] setSqlParameter(int intFirstParameterValue, String strSecParameterValue, int intThirdParameterValue, int intFourthParameterValue, int intFifthParameterValue, int intSixthParameterValue, int intSeventhParameterValue, int intEighthParameterValue, int intNinthParameterValue, string strFirstStoredparameter, String strSecStoredparameter, String strThirdStoredparameter, String strFourthStoredparameter, String strFifthStoredparameter, String strSixthStoredparameter, String strSeventhStoredparameter, String strEighthStoredparameter, String strNinthStoredparameter)
            {
            // Nine slots, indexes 0 to 8, filled in argument order.
            SqlParameter[] objSqlParameter = new SqlParameter[9];
            objSqlParameter[0] = new SqlParameter(strFirstStoredparameter, SqlDbType.Int);
            objSqlParameter[0].Value = intFirstParameterValue;
            objSqlParameter[1] = new SqlParameter(strSecStoredparameter, SqlDbType.VarChar);
            objSqlParameter[1].Value = strSecParameterValue;
            objSqlParameter[2] = new SqlParameter(strThirdStoredparameter, SqlDbType.Int);
            objSqlParameter[2].Value = intThirdParameterValue;
            objSqlParameter[3] = new SqlParameter(strFourthStoredparameter, SqlDbType.Int);
            objSqlParameter[3].Value = intFourthParameterValue;
            objSqlParameter[4] = new SqlParameter(strFifthStoredparameter, SqlDbType.Int);
            objSqlParameter[4].Value = intFifthParameterValue;
            objSqlParameter[5] = new SqlParameter(strSixthStoredparameter, SqlDbType.Int);
            objSqlParameter[5].Value = intSixthParameterValue;
            objSqlParameter[6] = new SqlParameter(strSeventhStoredparameter, SqlDbType.Int);
            objSqlParameter[6].Value = intSeventhParameterValue;
            objSqlParameter[7] = new SqlParameter(strEighthStoredparameter, SqlDbType.Int);
            objSqlParameter[7].Value = intEighthParameterValue;
            // Index 8 holds the ninth and final Int.
            objSqlParameter[8] = new SqlParameter(strNinthStoredparameter, SqlDbType.Int);
            objSqlParameter[8].Value = intNinthParameterValue;
            return objSqlParameter;
            }

        /// <summary>
        /// Every one of the nine parameters is typed VarChar, like the string values passed as its
        /// arguments. This overload is chosen over the one above only because the first value is a
        /// string, so passing an int first selects the mixed Int and VarChar version instead.
        /// </summary>
        public SqlParameter[] setSqlParameter(string strFirstParameterValue, String strSecParameterValue, String strThirdParameterValue, String strFourthParameterValue, String strFifthParameterValue, string strSixthParameterValue, string strSeventhParameterValue, string strEighthParameterValue, string strNinthParameterValue, string strFirstStoredparameter, String strSecStoredparameter, String strThirdStoredparameter, String strFourthStoredparameter, String strFifthStoredparameter, String strSixthStoredparameter, String strSeventhStoredparameter, String strEighthStoredparameter, String strNinthStoredparameter)
            {
            // Nine slots. Since every value is a string, this method does no numeric conversion
            // and numbers must already be text when passed in.
            SqlParameter[] objSqlParameter = new SqlParameter[9];
            // Slots are VarChar from the first one onward, unlike the overloads that take an int
            // first value and type slot 0 as Int.
            objSqlParameter[0] = new SqlParameter(strFirstStoredparameter, SqlDbType.VarChar);
            objSqlParameter[0].Value = strFirstParameterValue;
            objSqlParameter[1] = new SqlParameter(strSecStoredparameter, SqlDbType.VarChar);
            objSqlParameter[1].Value = strSecParameterValue;
            objSqlParameter[2] = new SqlParameter(strThirdStoredparameter, SqlDbType.VarChar);
            objSqlParameter[2].Value = strThirdParameterValue;
            objSqlParameter[3] = new SqlParameter(strFourthStoredparameter, SqlDbType.VarChar);
            objSqlParameter[3].Value = strFourthParameterValue;
            objSqlParameter[4] = new SqlParameter(strFifthStoredparameter, SqlDbType.VarChar);
            objSqlParameter[4].Value = strFifthParameterValue;
            objSqlParameter[5] = new SqlParameter(strSixthStoredparameter, SqlDbType.VarChar);
            objSqlParameter[5].Value = strSixthParameterValue;
            objSqlParameter[6] = new SqlParameter(strSeventhStoredparameter, SqlDbType.VarChar);
            objSqlParameter[6].Value = strSeventhParameterValue;
            objSqlParameter[7] = new SqlParameter(strEighthStoredparameter, SqlDbType.VarChar);
            objSqlParameter[7].Value = strEighthParameterValue;
            objSqlParameter[8] = new SqlParameter(strNinthStoredparameter, SqlDbType.VarChar);
            objSqlParameter[8].Value = strNinthParameterValue;
            return objSqlParameter;
            }

        /// <summary>
        /// Builds ten parameters: an Int, a VarChar, then eight Ints, taking twenty arguments with
        /// the ten values first and the ten names last. For example, a tenth value of 0 under a
        /// tenth name still produces a parameter holding 0, because no argument is skipped or
        /// defaulted.
        /// </summary>
        public SqlParameter[] setSqlParameter(int intFirstParameterValue, String strSecParameterValue, int intThirdParameterValue, int intFourthParameterValue, int intFifthParameterValue, int intSixthParameterValue, int intSeventhParameterValue, int intEighthParameterValue, int intNinthParameterValue,int intTenthParameterValue, string strFirstStoredparameter, String strSecStoredparameter, String strThirdStoredparameter, String strFourthStoredparameter, String strFifthStoredparameter, String strSixthStoredparameter, String strSeventhStoredparameter, String strEighthStoredparameter, String strNinthStoredparameter, String strTenthStoredparameter)
            {
            // Ten slots, indexes 0 through 9.
            SqlParameter[] objSqlParameter = new SqlParameter[10];
            objSqlParameter[0] = new SqlParameter(strFirstStoredparameter, SqlDbType.Int);
            objSqlParameter[0].Value = intFirstParameterValue;
            objSqlParameter[1] = new SqlParameter(strSecStoredparameter, SqlDbType.VarChar);
            objSqlParameter[1].Value = strSecParameterValue;
            objSqlParameter[2] = new SqlParameter(strThirdStoredparameter, SqlDbType.Int);
            objSqlParameter[2].Value = intThirdParameterValue;
            objSqlParameter[3] = new SqlParameter(strFourthStoredparameter, SqlDbType.Int);
            objSqlParameter[3].Value = intFourthParameterValue;
            objSqlParameter[4] = new SqlParameter(strFifthStoredparameter, SqlDbType.Int);
            objSqlParameter[4].Value = intFifthParameterValue;
            objSqlParameter[5] = new SqlParameter(strSixthStoredparameter, SqlDbType.Int);
            objSqlParameter[5].Value = intSixthParameterValue;
            objSqlParameter[6] = new SqlParameter(strSeventhStoredparameter, SqlDbType.Int);
            objSqlParameter[6].Value = intSeventhParameterValue;
            objSqlParameter[7] = new SqlParameter(strEighthStoredparameter, SqlDbType.Int);
            objSqlParameter[7].Value = intEighthParameterValue;
            objSqlParameter[8] = new SqlParameter(strNinthStoredparameter, SqlDbType.Int);
            objSqlParameter[8].Value = intNinthParameterValue;
            // Index 9 takes the tenth value and name, filling the last slot.
            objSqlParameter[9] = new SqlParameter(strTenthStoredparameter, SqlDbType.Int);
            objSqlParameter[9].Value = intTenthParameterValue;
            return objSqlParameter;
            }

        /// <summary>
        /// Every one of the eleven parameters is typed VarChar, so callers pass numbers as text and
        /// the procedure must accept text for each slot.
        /// </summary>
        public SqlParameter[] setSqlParameter(string strFirstParameterValue, String strSecParameterValue, string strThirdParameterValue, string strFourthParameterValue, string strFifthParameterValue, string strSixthParameterValue, string strSeventhParameterValue, string strEighthParameterValue, string strNinthParameterValue, string strTenthParameterValue, string strEleventhParameterValue, string strFirstStoredparameter, String strSecStoredparameter, String strThirdStoredparameter, String strFourthStoredparameter, String strFifthStoredparameter, String strSixthStoredparameter, String strSeventhStoredparameter, String strEighthStoredparameter, String strNinthStoredparameter, String strTenthStoredparameter, String strEleventhStoredparameter)
            {
            // Eleven slots, the largest array any overload builds, with each string value assigned
            // as given.
            SqlParameter[] objSqlParameter = new SqlParameter[11];
            // Each of the eleven entries below follows the same steps: set the name, set the
            // VarChar type, then assign the value.
            objSqlParameter[0] = new SqlParameter(strFirstStoredparameter, SqlDbType.VarChar);
            objSqlParameter[0].Value = strFirstParameterValue;
            objSqlParameter[1] = new SqlParameter(strSecStoredparameter, SqlDbType.VarChar);
            objSqlParameter[1].Value = strSecParameterValue;
            objSqlParameter[2] = new SqlParameter(strThirdStoredparameter, SqlDbType.VarChar);
            objSqlParameter[2].Value = strThirdParameterValue;
            objSqlParameter[3] = new SqlParameter(strFourthStoredparameter, SqlDbType.VarChar);
            objSqlParameter[3].Value = strFourthParameterValue;
            objSqlParameter[4] = new SqlParameter(strFifthStoredparameter, SqlDbType.VarChar);
            objSqlParameter[4].Value = strFifthParameterValue;
            objSqlParameter[5] = new SqlParameter(strSixthStoredparameter, SqlDbType.VarChar);
            objSqlParameter[5].Value = strSixthParameterValue;
            objSqlParameter[6] = new SqlParameter(strSeventhStoredparameter, SqlDbType.VarChar);
            objSqlParameter[6].Value = strSeventhParameterValue;
            objSqlParameter[7] = new SqlParameter(strEighthStoredparameter, SqlDbType.VarChar);
            objSqlParameter[7].Value = strEighthParameterValue;
            objSqlParameter[8] = new SqlParameter(strNinthStoredparameter, SqlDbType.VarChar);
            objSqlParameter[8].Value = strNinthParameterValue;
            objSqlParameter[9] = new SqlParameter(strTenthStoredparameter, SqlDbType.VarChar);
            objSqlParameter[9].Value = strTenthParameterValue;
            // Index 10 completes the array with the eleventh value and name.
            objSqlParameter[10] = new SqlParameter(strEleventhStoredparameter, SqlDbType.VarChar);
            objSqlParameter[10].Value = strEleventhParameterValue;
            // The caller receives the array with every element set.
            return objSqlParameter;
            }
    }
}
