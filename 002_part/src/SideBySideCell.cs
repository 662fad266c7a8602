/*
 * Draws two barcodes as one, the second to the right of the first with a gap of N. BarcodeSize
 * reports their combined extent. PlaceBarcode sets the second's bar height from the first's, then
 * draws each inside its own saved graphics state, so the shift for the second never touches the
 * first.
 */
using System;
using System.Drawing;

using iTextSharp.text;
using iTextSharp.text.pdf;

public sealed class SideBySideCell : Barcode
{
    protected Barcode First;
    protected Barcode Second;
    public SideBySideCell(Barcode first, Barcode second)
    {
        N = 8F;
        First = first;
        Second = second;
    }
    public override iTextSharp.text.Rectangle BarcodeSize
    {
        get
        {
            iTextSharp.text.Rectangle size = First.BarcodeSize;
            // Widens the first's rectangle to span both plus the gap: widths 100 and 60 give Right
            // 168 when Left is 0.
            size.Right = size.Width + Second.BarcodeSize.Width + N;
            return size;
        }
    }
    public override iTextSharp.text.Rectangle PlaceBarcode(PdfContentByte canvas, iTextSharp.text.BaseColor foreground, iTextSharp.text.BaseColor background)
    {
        if (Second.Font != null)
        {
            Second.BarHeight = First.BarHeight + Second.Baseline - Second.Font.GetFontDescriptor(2, Second.Size);
        }
        else
        {
            Second.BarHeight = First.BarHeight;
        }
        iTextSharp.text.Rectangle firstSize = First.BarcodeSize;
        canvas.SaveState();
        First.PlaceBarcode(canvas, foreground, background);
        canvas.RestoreState();
        canvas.SaveState();
        // Moves the origin past the first barcode and the gap, and up by the first's height above
        // its bars.
        canvas.ConcatCtm(1F, 0F, 0F, 1F, firstSize.Width + N, firstSize.Height - First.BarHeight);
        Second.PlaceBarcode(canvas, foreground, background);
        canvas.RestoreState();
        return ((Barcode)this).BarcodeSize;
    }
    public override SkiaSharp.SKBitmap CreateDrawingImage(System.Drawing.Color foreground, System.Drawing.Color background)
    {
        throw new System.InvalidOperationException(ResourceLookup.GetString(ResourceKeys.Get(766088166)));
    }
}
