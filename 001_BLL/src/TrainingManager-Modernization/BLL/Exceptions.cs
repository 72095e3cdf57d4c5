/*
 * Defines the application exceptions raised by the business layer. Authorization and setStatus
 * throw the access-denied type, and ClassSessions throws the course ID, course version and trainer
 * types while saving. Each derives from ApplicationException and offers the usual three
 * constructors: empty, message, and message with inner exception, all forwarding to the base
 * class.
 */
using System;

namespace TelreRo.TrainingManager.BLL;

public class TrainingRecordAccessDeniedException : ApplicationException
{
    public TrainingRecordAccessDeniedException() : base()
    {
    }

    public TrainingRecordAccessDeniedException(string s) : base(s)
    {
    }

    public TrainingRecordAccessDeniedException(string s, Exception ex) : base(s, ex)
    {
    }
}

public class MissingCourseIDException : ApplicationException
{
    public MissingCourseIDException() : base()
    {
    }

    public MissingCourseIDException(string s) : base(s)
    {
    }

    public MissingCourseIDException(string s, Exception ex) : base(s, ex)
    {
    }
}

public class MissingCourseVersionException : ApplicationException
{
    public MissingCourseVersionException() : base()
    {
    }

    public MissingCourseVersionException(string s) : base(s)
    {
    }

    public MissingCourseVersionException(string s, Exception ex) : base(s, ex)
    {
    }
}

/// <summary>
/// ClassSessions.Save raises this in place of the Firebird error when a save breaks one of the
/// trainer or personnel foreign keys it checks.
/// </summary>
public class MissingTrainerException : ApplicationException
{
    public MissingTrainerException() : base()
    {
    }

    public MissingTrainerException(string s) : base(s)
    {
    }

    public MissingTrainerException(string s, Exception ex) : base(s, ex)
    {
    }
}

public class MissingClassSessionException : ApplicationException
{
    public MissingClassSessionException() : base()
    {
    }

    public MissingClassSessionException(string s) : base(s)
    {
    }

    public MissingClassSessionException(string s, Exception ex) : base(s, ex)
    {
    }
}
