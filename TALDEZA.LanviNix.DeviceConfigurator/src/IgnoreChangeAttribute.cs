/*
 * Marker attribute with no data of its own; only its presence can be checked.
 */
using System;

namespace TALDEZA.LanviNix.DeviceConfigurator
{
    public class IgnoreChangeAttribute : Attribute
    {
        public IgnoreChangeAttribute() : base() { }
    }
}
