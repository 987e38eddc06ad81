/*
 * Three kinds of tree menu item: a command, a separator, or a parent of sub-items.
 */
namespace BradaVan.Common.Visual.SyTree;

public enum OTVTreeMenuItemVMType { Command, Separator, SubItemParent }
