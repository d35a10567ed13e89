/*
 * Describes a string-valued view control with a length limit and unit text; Default is set-only.
 */
using System;

namespace LORVINOR.Foundation.Controls.Xml
{
    internal interface IViewTextbox : IViewControl
    {
        String Value { get; set; }
        String Default { set; }
        Int32 MaxLength { get; set; }
        String Unit { get; set; }
    }
}
