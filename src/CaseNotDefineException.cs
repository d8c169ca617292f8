/*
 * Exception type with the three usual constructors: none, a message, or a message plus an inner
 * exception.
 */
using System;

public class CaseNotDefineException : Exception
{
    public CaseNotDefineException()
    {
    }

    public CaseNotDefineException(string str)
        : base(str)
    {
    }

    public CaseNotDefineException(string str, Exception e)
        : base(str, e)
    {
    }
}
