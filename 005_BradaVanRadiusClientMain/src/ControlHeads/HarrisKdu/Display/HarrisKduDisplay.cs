/*
 * Keeps the display areas of a KDU screen and turns decoded PDUs into pixel writes on an
 * IPixelDisplay. ExecuteCommand dispatches each PDU to a handler and answers every PDU, handled or
 * not, with a ResultPdu carrying its opcode. Areas are stored by id, and adding, removing or
 * clearing one paints its rectangle with the clear colour. WriteRegion draws bitmap data at an
 * offset inside an existing area. Pixels go out as row-major uint arrays, with the row width
 * passed separately.
 */
using System;
using System.Collections.Concurrent;
using System.Windows.Media;
using BradaVan.Common.Visual.ExtensionClasses;
using BradaVan.Global.Tools;
using BradaVan.Radius.Client.Main.ControlHeads.HarrisKdu.KduProtocol;
using BradaVan.Radius.Client.Main.ControlHeads.HarrisKdu.KduProtocol.Pdus;
namespace BradaVan.Radius.Client.Main.ControlHeads.HarrisKdu.Display;

public class HarrisKduDisplay
{
    private readonly IPixelDisplay _displayComponent;
    private readonly Color _clearColor;
    private readonly Color _pixelColor;

    private readonly ConcurrentDictionary<int, HarrisKduDisplayArea> _areas = new();

    private static readonly LogSource LS = LogSource.CreateDefault();

    public HarrisKduDisplay(IPixelDisplay displayComponent, Color clearColor, Color pixelColor)
    {
        _displayComponent = displayComponent;
        _clearColor = clearColor;
        _pixelColor = pixelColor;
    }

    public HarrisKduPdu ExecuteCommand(HarrisKduPdu pdu)
    {
        switch (pdu)
        {
            case WriteRegionPdu wr:
                WriteRegion(wr);
                break;
            case RemoveAreaPdu ra:
                RemoveArea(ra);
                break;
            case AddAreaPdu aa:
                AddArea(aa);
                break;
            case ClearAreaPdu ca:
                ClearArea(ca);
                break;
            case ResetScreenPdu:
                // Everything drawn lies in an area, so erasing every area clears the screen; the
                // areas are forgotten too.
                foreach (var areaId in _areas.Keys)
                    DoRemoveArea(areaId);
                break;
        }

        return new ResultPdu(pdu.Opcode);

    }

    private void ClearArea(ClearAreaPdu ca)
    {

        // Bit i of the mask selects area id i, so only ids 0 to 23 can be addressed; mask 0x5
        // clears areas 0 and 2. Ids not defined are skipped.
        for (var i = 0; i < 24; i++)
        {
            if (((ca.Mask >> i) & 1) != 1)
                continue;
            if (_areas.TryGetValue(i, out var area))
            {
                DoClearArea(area);
            }
        }
    }

    private void AddArea(AddAreaPdu aa)
    {
        // Re-adding an existing id erases the old rectangle first, so no stale pixels remain
        // outside the new bounds.
        if (_areas.ContainsKey(aa.AreaId))
            DoRemoveArea(aa.AreaId);
        var area = new HarrisKduDisplayArea
        {
            X = aa.XPos,
            Y = aa.YPos,
            Width = aa.Width,
            Height = aa.Height,
        };
        _areas.TryAdd(aa.AreaId, area);
        LS.WriteDebug($"Added area {aa.AreaId}");
    }

    private void RemoveArea(RemoveAreaPdu ra)
    {
        for (var i = 0; i < 24; i++)
        {
            if (((ra.Mask >> i) & 1) != 1)
                continue;
            if (_areas.ContainsKey(i))
                DoRemoveArea(i);
        }
    }

    private void DoRemoveArea(int areaId)
    {
        if (_areas.TryRemove(areaId, out var area))
        {
            DoClearArea(area);
        }
    }

    private void DoClearArea(HarrisKduDisplayArea area)
    {
        // Draw wraps every Width values to the next row.
        var pixels = new uint[area.Width * area.Height];
        Array.Fill(pixels, _clearColor.ToUint32());
        _displayComponent.Draw(area.X, area.Y, area.Width, pixels);
    }

    private void WriteRegion(WriteRegionPdu wr)
    {
        if (!_areas.TryGetValue(wr.AreaId, out var area))
        {
            LS.WriteError($"Display Area {wr.AreaId} not found for WriteRegion");
            return;
        }

        // WriteRegion coordinates are relative to the area's origin.
        var outerX = area.X + wr.XPos;
        var outerY = area.Y + wr.YPos;
        var pixels = new uint[wr.Width * wr.Height];
        var x = 0;
        var y = 0;
        // Bitmap bits run down columns: each byte gives 8 pixels, lowest bit first, and after
        // Height pixels the next column starts, even mid-byte. With Height 12, byte 0 fills column
        // 0 rows 0-7, and byte 1 fills rows 8-11 and then column 1 rows 0-3. Pixels without data
        // stay zero.
        foreach (var b in wr.BitMapData)
        {
            if (x >= wr.Width)
                break;

            for (var i = 0; i < 8; i++)
            {
                if (x >= wr.Width || y >= wr.Height)
                    break;
                var color = ((b >> i) & 1) == 1 ? _pixelColor : _clearColor;
                pixels[y * wr.Width + x] = color.ToUint32();

                if (++y == wr.Height)
                {
                    y = 0;
                    x++;
                }
            }
        }

        _displayComponent.Draw(outerX, outerY, wr.Width, pixels);
    }
}
