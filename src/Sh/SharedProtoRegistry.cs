/*
 * Exposes one shared protocol buffers extension registry through a public static field.
 */
using Google.ProtocolBuffers;


namespace Sh {
	public static class SharedProtoRegistry {
		public static ExtensionRegistry instance = ExtensionRegistry.CreateInstance();	
	}
}
