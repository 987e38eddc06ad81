/*
 * Defines JetBrains annotation flag sets for implicit use of code; Default combines Access, Assign
 * and fixed-signature instantiation (1 | 2 | 4 = 7), and WithMembers covers the item and its
 * members (1 | 2 = 3).
 */
using System;

namespace JetBrains.Annotations
{
    [Flags]
    public enum ImplicitUseKindFlags
    {
        Default = Access | Assign | InstantiatedWithFixedConstructorSignature,
        Access = 1,
        Assign = 2,
        InstantiatedWithFixedConstructorSignature = 4,
        InstantiatedNoFixedConstructorSignature = 8,
    }

    [Flags]
    public enum ImplicitUseTargetFlags
    {
        Default = Itself,
        Itself = 1,
        Members = 2,
        WithMembers = Itself | Members,
    }
}
