using System;

namespace BradaVan.Global.Configuration.ParameterSynchronization
{
    /// <summary>
    /// Mark a Property/Field for Syncronization via the ParamterSynchronizer
    /// if <see cref="Name"/> is not specified the name of the property/field will be used instead.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class ParameterAttribute : Attribute
    {
        public string Name { get; set; }
    }

    /// <summary>
    /// Mark a Class for Parameter Synchronization to have
    /// the PrefixName prepended for all the sub Properties/Fields
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ParameterPrefixAttribute : Attribute
    {
        public string PrefixName { get; set; }
    }
}
