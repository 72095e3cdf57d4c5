/*
 * Exception type with the usual three constructors: none, a message, or a message with an inner
 * exception.
 */
using System;


namespace TelreRo.TrainingManager.BLL
{
    public class NullTrainingTemplateException : ApplicationException
    {
        public NullTrainingTemplateException()
        {
        }

        public NullTrainingTemplateException(string s) : base(s)
        {
        }

        public NullTrainingTemplateException(string s, Exception ex) : base(s, ex)
        {
        }
    }
}
