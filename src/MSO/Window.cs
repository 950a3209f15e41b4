/*
 * Wraps a window object and forwards Caption reads and writes by name through DynamicLink; the new
 * modifier hides any inherited Caption member.
 */
using System;
using Lanrinix.DynamicLinker;
using Lanrinix.WordConnector.Interfaces;

// ReSharper disable CheckNamespace
namespace Lanrinix.WordConnector.MSO
{
	class Window : AbstractObjectClass,IWindow
	{
		public new String Caption
		{
			get { return (String)DynamicLink.InvokeGetProperty(Object, "Caption"); }
			set { DynamicLink.InvokeSetProperty(Object, "Caption", value); }
		}

		public Window(object Window)
			: base(Window)
		{
		}
	}
}
