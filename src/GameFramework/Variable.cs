/*
 * Declares an abstract value holder exposing its type, untyped get and set access, and a reset.
 */
using System;

namespace GameFramework
{
    public abstract class Variable
    {
        public abstract Type Type
        {
            get;
        }

        public abstract object GetValue();

        public abstract void SetValue(object value);

        public abstract void Reset();
    }
}
