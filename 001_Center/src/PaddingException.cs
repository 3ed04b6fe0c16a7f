/*
 * Sealed ErrorBase exception whose three constructors pass their arguments straight to the base.
 */
using System;

sealed class PaddingException : ErrorBase
{
    public PaddingException()
        : base() { }

    public PaddingException(String e)
        : base(e) { }

    public PaddingException(String e, Exception x)
        : base(e, x) { }
}
