// Stand-in for a Visio document: a drawing, stencil or template, known by its masters.
namespace Microsoft.Office.Interop.Visio
{
    public class Document
    {
        internal Document(Masters masters)
        {
            Masters = masters;
        }

        public Masters Masters { get; }
    }
}
