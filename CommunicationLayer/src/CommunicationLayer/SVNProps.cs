/*
 * Defines a single string constant, svnrev, holding the text "977".
 */
using System;

namespace CommunicationLayer
{
	public static class SVNProps
	{
		public const String svnrev = "977";
	}
}
