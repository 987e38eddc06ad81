#nullable disable
namespace BradaVan.Common.Visual.MVVM.AttachedBehaviors.MultiSelectorBehaviors;

/// <summary>
/// Convert between the "master version" of a list of items, and
/// a "selected version" that should appear in the SelectedItems panel.
/// For example, the master version might give the user a list of friends
/// to select from, while the SelectedItems panel should display those 
/// items with numbers such as "1. Uncle Joe", "2. Aunty Hill"
/// </summary>
public interface IListItemConverter
{
  /// <summary>
  /// ConvertBack should reverse this so that an item taken from the selected panel maps back to its
  /// master entry.
  /// </summary>
  object Convert(object masterListItem);
  object ConvertBack(object targetListItem);
}
