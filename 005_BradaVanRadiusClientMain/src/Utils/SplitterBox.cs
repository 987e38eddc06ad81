/*
 * Lays out content sections side by side in a single-row Grid, with a 5-pixel draggable splitter
 * between neighbours, and can hide or re-show sections at run time. Sections and their metadata
 * come from two attached collections. On first load each collection is numbered by position, so
 * metadata n controls section n, and a change to a metadata's IsSectionVisible calls ShowSection.
 * Child i always sits in column i and owns ColumnDefinitions[i], which lets ShowSection insert and
 * remove by index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using BradaVan.Global.Tools;

namespace BradaVan.Radius.Client.Main.Utils
{
    public class SplitterBox : Grid
    {
        private static readonly LogSource LS = LogSource.CreateDefault();

        /// <summary>
        /// Attached collection of the sections in left-to-right order; their position in it becomes
        /// their Index.
        /// </summary>
        public static readonly DependencyProperty SectionsProperty = DependencyProperty.RegisterAttached("Sections", typeof(SplitterBoxSectionCollection), typeof(SplitterBox), new PropertyMetadata(null));
        /// <summary>
        /// Attached collection of per-section metadata, matched to sections by position.
        /// </summary>
        public static readonly DependencyProperty SplitterBoxMetadatasProperty = DependencyProperty.RegisterAttached("SplitterBoxMetadatas", typeof(SplitterBoxMetadataCollection), typeof(bool), new PropertyMetadata(null));

        public SplitterBox()
        {
            Loaded += SplitterBox_Loaded;
        }

        private void SplitterBox_Loaded(object sender, RoutedEventArgs e)
        {
            // Unsubscribed first so that numbering and the layout build run only on the first
            // Loaded, not each time the box is loaded again.
            Loaded -= SplitterBox_Loaded;

            int index = 0;
            foreach (var item in GetSections(this))
            {
                item.Index = index++;
            }

            index = 0;
            // A box may declare sections without any metadata.
            foreach (var item in GetSplitterBoxMetadatas(this) ?? new SplitterBoxMetadataCollection())
            {
                item.Index = index++;
                // Set before the data context: a binding that shows the section hidden calls back
                // into the SplitterBox at once.
                item.SplitterBox = this;
                // The metadata elements are only held in a list, so their DataContext is copied
                // from the box here for their bindings.
                item.DataContext = DataContext;
            }

            DoRefreshLayout();
        }

        public static void SetSections(DependencyObject element, SplitterBoxSectionCollection value)
        {
            element.SetValue(SectionsProperty, value);
        }
        public static SplitterBoxSectionCollection GetSections(DependencyObject element)
        {
            return (SplitterBoxSectionCollection)element.GetValue(SectionsProperty);
        }

		public static void SetSplitterBoxMetadatas(DependencyObject element, SplitterBoxMetadataCollection value)
		{
			element.SetValue(SplitterBoxMetadatasProperty, value);
		}
		public static SplitterBoxMetadataCollection GetSplitterBoxMetadatas(DependencyObject element)
		{
			return (SplitterBoxMetadataCollection)element.GetValue(SplitterBoxMetadatasProperty);
		}

		/// <summary>
		/// Rebuilds the grid from scratch with every section shown. For three sections the columns
		/// are S0 star, splitter 5 px, S1 star, splitter 5 px, S2 star, and the children are added
		/// in the same order.
		/// </summary>
		private void DoRefreshLayout()
        {
            var sections = GetSections(this);

            RowDefinitions.Clear();
            ColumnDefinitions.Clear();
            Children.Clear();

            RowDefinitions.Add(new RowDefinition());

            if (sections.Count > 0)
            {
                int colIndex = 0;
                var lastSection = sections.LastOrDefault();
                foreach (var section in sections)
                {
                    Grid.SetColumn(section, colIndex);
                    Children.Add(section);

                    var emptyColumnsDef = new ColumnDefinition();
                    ColumnDefinitions.Add(emptyColumnsDef);
                    colIndex++;

                    if (section != lastSection)
                    {
                        var splitter = GetSplitter();
                        Grid.SetColumn(splitter, colIndex);
                        Children.Add(splitter);

                        emptyColumnsDef = new ColumnDefinition { Width = new GridLength(5) };
                        ColumnDefinitions.Add(emptyColumnsDef);
                        colIndex++;
                    }

                }
            }
        }

        /// <summary>
        /// Shows or hides the section with the given Index by splicing children and columns so that
        /// child i stays in column i; index must be a valid position in Sections. Showing a section
        /// that is already present, or hiding one that is already hidden, does nothing.
        /// </summary>
        public void ShowSection(int index, bool show)
        {
            var section = GetSections(this)[index];

            LS.WriteDebug($"Show {index}: {show}");

            if (show)
            {
                if (Children.OfType<SplitterBoxSection>().Any(x => x.Index == index))
                    return;

                // The section goes in front of the first shown section with a higher Index, so
                // sections stay in their declared order.
                int newColumnIndex = -1;
                for (int i = 0; i < Children.Count; i++)
                {
					var sec = Children[i] as SplitterBoxSection;
					if (sec != null && sec.Index > index)
                    {
                        newColumnIndex = i;
                        break;
                    }
                }

                // No later section is shown, so this one goes last, after a splitter unless the
                // grid is empty.
                if (newColumnIndex == -1)
                {
                    //Add at the end
                    if (Children.Count != 0)
                    { 
                        var splitter = GetSplitter();
                        Children.Add(splitter);
                        SetColumn(splitter, ColumnDefinitions.Count);
						ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(5) });
					}

                    SetColumn(section, ColumnDefinitions.Count);
                    Children.Add(section);
                    ColumnDefinitions.Add(new ColumnDefinition());
                }
                else
                {
                    // Example: with children S0, splitter, S2, showing S1 finds S2 at 2; S1 goes
                    // to 2, a new splitter goes to 3, and the loop moves S2 to column 4.
                    SetColumn(section, newColumnIndex);
                    Children.Insert(newColumnIndex, section);
                    ColumnDefinitions.Insert(newColumnIndex, new ColumnDefinition());

                    var splitter = GetSplitter();
                    Children.Insert(newColumnIndex + 1, splitter);
                    SetColumn(splitter, newColumnIndex + 1);
                    ColumnDefinitions.Insert(newColumnIndex + 1, new ColumnDefinition { Width = new GridLength(5) });

                    // Every child after the insertion has shifted right by two and needs its new
                    // column number.
                    for (int i = newColumnIndex + 2; i < Children.Count; i++)
                    {
                        SetColumn(Children[i], i);
                    }
                }
            }
            else
            {
                var hideIndex = Children.IndexOf(section);

                if (hideIndex == -1)
                    return;

                Children.RemoveAt(hideIndex);
                ColumnDefinitions.RemoveAt(hideIndex);

                // A section that was last loses the splitter before it. Any other section loses
                // the splitter after it, which has now moved into hideIndex. A lone section has no
                // splitter to remove.
                if (Children.Count == hideIndex)
                {
                    //Last child
                    if (hideIndex != 0)
                    {
                        Children.RemoveAt(hideIndex - 1);
                        ColumnDefinitions.RemoveAt(hideIndex - 1);
                    }
                }
                else
                {
                    Children.RemoveAt(hideIndex);
                    ColumnDefinitions.RemoveAt(hideIndex);

                    // Example: hiding S1 from S0, splitter, S1, splitter, S2 removes child 2
                    // twice, leaving S0, splitter, S2, and S2 moves from column 4 to 2.
                    for (int i = hideIndex; i < Children.Count; i++)
                    {
                        SetColumn(Children[i], i);
                    }

                }
            }
        }

        /// <summary>
        /// Each call makes a new splitter because an element can have only one parent;
        /// PreviousAndNext makes a drag resize the columns on both sides.
        /// </summary>
        UIElement GetSplitter()
        {
            var split = new GridSplitter() { HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch, ResizeDirection = GridResizeDirection.Columns, ResizeBehavior = GridResizeBehavior.PreviousAndNext, Background = Brushes.LightGray };
            return split;
        }
    }

    public class SplitterBoxSectionCollection : List<SplitterBoxSection>
    {
    }

    public class SplitterBoxMetadataCollection : List<SplitterBoxMetadata>
    {
    }

    public class SplitterBoxSection : ContentControl
    {
        /// <summary>
        /// Position in the Sections collection, set on first load; ShowSection orders and finds
        /// sections by it.
        /// </summary>
        internal int Index { get; set; }
    }

    public class SplitterBoxMetadata : FrameworkElement
    {
        static readonly LogSource LS = LogSource.CreateDefault();

        public static readonly DependencyProperty IsSectionVisibleProperty = DependencyProperty.Register(nameof(IsSectionVisible), typeof(bool), typeof(SplitterBoxMetadata), new FrameworkPropertyMetadata(true, new PropertyChangedCallback(OnIsSectionVisibleChanged)));

        /// <summary>
        /// Runs on each change of IsSectionVisible and shows or hides the section at the same
        /// position as this metadata.
        /// </summary>
        static void OnIsSectionVisibleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (!(d is SplitterBoxMetadata meta))
                return;

            if (e.OldValue != e.NewValue)
                meta.SplitterBox.ShowSection(meta.Index, (bool)e.NewValue);
        }

		public bool IsSectionVisible
		{
			get { return (bool)GetValue(IsSectionVisibleProperty);}
			set { SetValue(IsSectionVisibleProperty, value); }
		}

		/// <summary>
		/// Position in the metadata collection, which is also the index of the section it controls.
		/// </summary>
		internal int Index { get; set; }
		internal SplitterBox SplitterBox { get; set; }
    }
}
