/*
 * Five text positions for a progress bar; Left, the first, is the default.
 */
namespace BradaVan.Common.Visual;

public enum ProgressBarTextPosition { Left, Right, Center, Sliding, None }
