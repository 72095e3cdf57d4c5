/*
 * Exception raised when a class session lookup finds no row; its constructors only pass the
 * message and inner exception to the base.
 */
using System;

namespace TelreRo.TrainingManager.BLL
{
    public class ClassSessionNotFoundException : System.ApplicationException
    {
        public ClassSessionNotFoundException()
        {
        }

        public ClassSessionNotFoundException(string s)
            : base(s)
        {
        }

        public ClassSessionNotFoundException(string s, Exception ex)
            : base(s, ex)
        {
        }
    }
}
