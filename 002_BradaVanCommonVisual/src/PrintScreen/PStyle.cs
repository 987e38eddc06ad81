namespace BradaVan.Common.Visual.PrintScreen;

/// <summary>
/// The byte base keeps the stored value to one byte; ZalvotorTool is the default value.
/// </summary>
public enum PStyle : byte { ZalvotorTool, PrintDialog, Preveiw, DirectPrint }
public enum SnipState { Crop, DrawRec, DrawCircle, DrawPoly, FreeDraw, None }
public enum CropState { Start, None }
internal enum DrwState { Start, Continue, Stop }
public enum ImageSetup : byte { FitToPage, OrigSize }
