/*
 * Carries one exception, set by the constructor, in a public mutable field.
 */
using System;

namespace ZennoFen.EventSub
{
    public class ESErrorArg
    {
        public Exception e;
        public ESErrorArg(Exception e)
        {
            this.e = e;
        }
    }
}
