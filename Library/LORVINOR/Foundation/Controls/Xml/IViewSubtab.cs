/*
 * Public contract for a view control that carries a settable string Id.
 */
using System;

namespace LORVINOR.Foundation.Controls.Xml
{
    public interface IViewSubtab : IViewControl
    {
        String Id { get; set; }
    }
}
