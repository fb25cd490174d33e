/*
 * Thrown by the model Validate methods when web API content is incomplete.
 */
using System;

namespace TorroLor.Common
{
	public class ContentApiFormatException : Exception
	{
		public ContentApiFormatException(string message) : base(message)
		{
		}
	}
}
