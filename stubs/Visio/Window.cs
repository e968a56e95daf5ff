// Stand-in for a Visio drawing window: only its selection.
namespace Microsoft.Office.Interop.Visio
{
    public class Window
    {
        public Selection Selection { get; } = new Selection();

        public void Select(Shape shape, short flags)
        {
            Selection.shapes.Add(shape);
        }

        public void DeselectAll()
        {
            Selection.shapes.Clear();
        }
    }
}
