/*
 * Exception that only forwards a message; the shown renderers throw it when their content is not
 * the model type they draw.
 */
using System;

namespace Ui.Renderes.Exceptions
{
    public class RendererContentTypeMismatchException : Exception
    {
		public RendererContentTypeMismatchException(string message)
            : base(message)
        {
        }
    }
}
