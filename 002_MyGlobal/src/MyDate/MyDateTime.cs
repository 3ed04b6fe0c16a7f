/*
 * Gives the current year from the local clock's date.
 */
using System;

namespace MyGlobal.MyDate
{
    public static class MyDateTime
    {
        public static int CurrentYear
        {
            get { return DateTime.Today.Year; }
        }
    }
}
