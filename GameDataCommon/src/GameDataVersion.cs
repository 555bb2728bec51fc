/*
 * Holds a data version string as a public static field.
 */
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Remoting.Messaging;

public class GameDataVersion
{
	public static string VER = "44" ;
}
