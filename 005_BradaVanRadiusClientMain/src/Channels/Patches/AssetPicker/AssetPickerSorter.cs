/*
 * Sorts asset-picker items into three bands. Radio assets (a TopAssetVM whose AssetKind is
 * USERRadio) come first, then WrapPanelNewLineVM markers, then every other asset. Radios are
 * ordered by PhysicalId and other assets by Name, both through the shared
 * StringWithTrailingNumberComparer.
 */
using System;
using System.Collections;
using BradaVan.Radius.Client.Main.Channels.Assets;

namespace BradaVan.Radius.Client.Main.Channels.Patches.AssetPicker
{
    internal class AssetPickerSorter : IComparer
    {
        /// <summary>
        /// One static instance is reused by every sorter and by every Compare call.
        /// </summary>
        private static readonly BradaVan.Global.Tools.StringWithTrailingNumberComparer _comparer
            = new BradaVan.Global.Tools.StringWithTrailingNumberComparer();

        public int Compare(Object x, Object y)
        {
            bool xIsRadio = (x is TopAssetVM && ((TopAssetVM) x).AssetVM.AssetDto.AssetKind == AssetKind.USERRadio);
            bool yIsRadio = (y is TopAssetVM && ((TopAssetVM) y).AssetVM.AssetDto.AssetKind == AssetKind.USERRadio);

            // Two newline markers compare equal, so the sort decides their relative order.
            if (y is WrapPanelNewLineVM && x is WrapPanelNewLineVM)
                return 0;
            // A marker sorts after every radio and before every non-radio. For example, a radio x
            // against a marker y gives -1, and a plain asset x against a marker y gives 1.
            if (y is WrapPanelNewLineVM && !xIsRadio)
                return 1;
            if (y is WrapPanelNewLineVM && xIsRadio)
                return -1;
            if (x is WrapPanelNewLineVM && !yIsRadio)
                return -1;
            if (x is WrapPanelNewLineVM && yIsRadio)
                return 1;
            if (!xIsRadio && yIsRadio)
                return 1;
            if (xIsRadio && !yIsRadio)
                return -1;
            if (xIsRadio && yIsRadio)
                return _comparer.Compare(((TopAssetVM) x).AssetVM.PhysicalId, ((TopAssetVM) y).AssetVM.PhysicalId);

            return _comparer.Compare(((TopAssetVM) x).AssetVM.Name, ((TopAssetVM) y).AssetVM.Name);
        }
    }
}
