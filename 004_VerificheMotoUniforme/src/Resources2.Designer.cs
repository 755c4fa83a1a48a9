using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;

[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
[DebuggerNonUserCode]
internal class Resources2
{
	internal Resources2()
	{
	}

	[EditorBrowsable(EditorBrowsableState.Advanced)]
	internal static ResourceManager ResourceManager
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			bool flag = Resources2.resourceManager == null;
			if (flag)
			{
				Resources2.resourceManager = new ResourceManager("VerificheMotoUniforme.Properties.Resources", typeof(Resources2).Assembly);
			}
			return Resources2.resourceManager;
		}
	}

	[EditorBrowsable(EditorBrowsableState.Advanced)]
	internal static CultureInfo Culture
	{
		get
		{
			return Resources2.culture;
		}
		set
		{
			Resources2.culture = value;
		}
	}

	internal static Bitmap ProgressImage
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return (Bitmap)Resources2.ResourceManager.GetObject("29ebA1AY5rrP9jxjq6gojG4TrFChWRTZDtyNV6n3__0lyu3WKP0egoOCaoDG1tKinHw", Resources2.culture);
		}
	}

	internal static Bitmap WarningImage
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return (Bitmap)Resources2.ResourceManager.GetObject("WarningImage", Resources2.culture);
		}
	}

	internal static Bitmap SuccessImage
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return (Bitmap)Resources2.ResourceManager.GetObject("SuccessImage", Resources2.culture);
		}
	}

	internal static Bitmap ErrorImage
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return (Bitmap)Resources2.ResourceManager.GetObject("ErrorImage", Resources2.culture);
		}
	}

	internal static Bitmap InfoImage
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return (Bitmap)Resources2.ResourceManager.GetObject("InfoImage", Resources2.culture);
		}
	}

	internal static Bitmap HelpImage
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return (Bitmap)Resources2.ResourceManager.GetObject("HelpImage", Resources2.culture);
		}
	}

	internal static Bitmap CloseImage
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return (Bitmap)Resources2.ResourceManager.GetObject("CloseImage", Resources2.culture);
		}
	}

	internal static Bitmap OkImage
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return (Bitmap)Resources2.ResourceManager.GetObject("OkImage", Resources2.culture);
		}
	}

	internal static Bitmap CancelImage
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return (Bitmap)Resources2.ResourceManager.GetObject("CancelImage", Resources2.culture);
		}
	}

	internal static Bitmap AlertImage
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return (Bitmap)Resources2.ResourceManager.GetObject("AlertImage", Resources2.culture);
		}
	}

	internal static Bitmap NoticeImage
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return (Bitmap)Resources2.ResourceManager.GetObject("NoticeImage", Resources2.culture);
		}
	}

	private static ResourceManager resourceManager;

	private static CultureInfo culture;
}
