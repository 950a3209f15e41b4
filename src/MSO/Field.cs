/*
 * Wraps a late-bound Word field, reading its Data text and its Result range through DynamicLink on
 * every access.
 */
using System;
using static Lanrinix.WordConnector.Consts;
using Lanrinix.WordConnector.Interfaces;
using Lanrinix.DynamicLinker;

namespace Lanrinix.WordConnector.MSO
{
    class Field : AbstractObjectClass, Interfaces.IField
    {
        public Field(object field) : base(field) { }
        public string Data
        {
            get 
            {
                object data = DynamicLink.InvokeGetProperty(innerObject, "Data");
                // A null Data value passes through as null; any non-string value throws
                // InvalidCastException here.
                return (string)data;
            }
        }

        public IRange Result
        {
            get
            {
                object result = DynamicLink.InvokeGetProperty(innerObject, "Result");
                return new Range(result);
            }
        }
    }
}
