/*
 * Holds an error code and text description. The static factories build internal errors with code
 * 500, either from a message or from an exception. ToString prints both fields.
 */
using System;
using System.Runtime.InteropServices;

public class IxdalorError {

	private int code_;
	private string description_;

	public IxdalorError()
	{
	}

	//avoid for direct access
	[StructLayout (LayoutKind.Sequential)]
	private struct CIxdalorError
	{
		public int code;
		/// <summary>
		/// Sequential layout keeps the fields in declared order for native marshaling, and the
		/// description arrives as a raw pointer, not a string.
		/// </summary>
		public IntPtr description;
	}

	public int code {
		get {
			return code_;
		}

		set {
			code_ = value;
		}
	}

	public string description {
		get {
			return description_;
		}

		set {
			description_ = value;
		}
	}

	public static IxdalorError CreateInternalError (Exception e)
	{
		return new IxdalorError () {
			code = 500,
			description = "Internal error:" + e.ToString ()
		};
	}

	public static IxdalorError CreateInternalError (string errorDescription)
	{
		return new IxdalorError () {
			code = 500,
			description = errorDescription
		};
	}

	public override string ToString ()
	{
		return "IxdalorError code[" + code + "] description[" + description + "]";
	}
}
