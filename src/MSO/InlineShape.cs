using Lanrinix.WordConnector.Interfaces;

namespace Lanrinix.WordConnector.MSO
{
    /// <summary>
    /// Wraps a picture that InlineShapes.AddPicture returns.
    /// </summary>
    internal class InlineShape : AbstractObjectClass, IInlineShape
    {
        public InlineShape(object inlineShape) : base(inlineShape) { }
    }
}
