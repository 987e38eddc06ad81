/*
 * Four summary states for the enabled flags of a set of children; None is zero and the default.
 */
#nullable disable
namespace BradaVan.Common.Visual;

public enum ChildrenEnableState
{
  None,
  AllEnabled,
  AllDisabled,
  Mixed
}
