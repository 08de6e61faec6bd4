/*
 * Helper class that keeps the DataAccess instance it is given at construction.
 */
using MVPClassLib.DataAccess;

namespace AlravanMVP.General
{
    public class CommonFunctions
    {
        private DataAccess dataAccess;

        public CommonFunctions(DataAccess dataAccess)
        {
            this.dataAccess = dataAccess;
        }
    }
}
