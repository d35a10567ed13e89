/*
 * Describes a view control holding a decimal value with min, max, step, decimal places and unit;
 * Default is set-only.
 */
using System;

namespace LORVINOR.Foundation.Controls.Xml
{
    internal interface IViewSpinbox : IViewControl
    {
        Decimal Value { get; set; }
        Decimal Min { get; set; }
        Decimal Max { get; set; }
        Decimal Default { set; }
        Decimal Step { get; set; }
        Int32 DecimalPlaces { get; set; }
        String Unit { get; set; }
    }
}
