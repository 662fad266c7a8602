using System;
using System.Drawing;

using iTextSharp.text;

public sealed class SideBySideCell : CellElement
{
    protected CellElement First;
    protected CellElement Second;
    public SideBySideCell(CellElement first, CellElement second)
    {
        Spacing = 8F;
        First = first;
        Second = second;
    }
    public override iTextSharp.text.Rectangle GetSize()
    {
        iTextSharp.text.Rectangle size = First.GetSize();
        // Right is set to the combined width, which ignores the rectangle's Left offset, so this
        // assumes First's size starts at zero.
        size.Right = size.Width + Second.GetSize().Width + Spacing;
        return size;
    }
    public override iTextSharp.text.Rectangle Draw(GraphicsCanvas canvas, iTextSharp.text.BaseColor foreground, iTextSharp.text.BaseColor background)
    {
        if (Second.GetFont() != null)
        {
            // Shifts the second element's baseline from the first by its ascent minus font metric
            // 2 at its own size, so the two sit vertically aligned; without a font it simply
            // shares the first baseline.
            Second.SetBaseline(First.GetBaseline() + Second.GetAscent() - Second.GetFont().GetMetric(2, Second.GetFontSize()));
        }
        else
        {
            Second.SetBaseline(First.GetBaseline());
        }
        iTextSharp.text.Rectangle firstSize = First.GetSize();
        // Each Draw is wrapped in its own save/restore so the shift applied for the second element
        // never carries over into the first.
        canvas.SaveState();
        First.Draw(canvas, foreground, background);
        canvas.RestoreState();
        canvas.SaveState();
        // Translate only, with no scale or rotation: moves the origin right past the first element
        // plus Spacing, and up by the first element's height above its baseline.
        canvas.ConcatMatrix(1F, 0F, 0F, 1F, firstSize.Width + Spacing, firstSize.Height - First.GetBaseline());
        Second.Draw(canvas, foreground, background);
        canvas.RestoreState();
        return ((CellElement)this).GetSize();
    }
    public override System.Drawing.Image RenderImage(System.Drawing.Color foreground, System.Drawing.Color background)
    {
        throw new System.InvalidOperationException(ResourceLookup.GetString(ResourceKeys.Get(766088166)));
    }
}
