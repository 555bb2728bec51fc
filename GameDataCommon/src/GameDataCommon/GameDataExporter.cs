/*
 * Converts a table of rows into a binary file and back. Export maps the table name to a
 * GameDataType and builds one record per usable row through reflection. It then writes the type,
 * followed by a dictionary of records keyed by ID, and Import reads both objects back in that
 * order.
 */
using System;
using System.IO;
using System.Data;
using System.Reflection;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Remoting.Messaging;

namespace GameDataCommon
{
	public class GameDataExporter
	{
		/// <summary>
		/// Case-sensitively compares "GAMEDATA_TYPE_" plus the sheet name with every enum name
		/// except NONE and MAX. For example, "WEAPONS" matches only GAMEDATA_TYPE_WEAPONS, and no
		/// match returns NONE.
		/// </summary>
		public static GameDataType GetGameDataType( string strSheetName )
		{
			GameDataType eType = GameDataType.GAMEDATA_TYPE_NONE;
			string[] strTypeNames = System.Enum.GetNames( typeof( GameDataType ) );
			 foreach( string str in strTypeNames )
			{
					if( str == GameDataType.GAMEDATA_TYPE_NONE.ToString() )
						continue;
					if( str == GameDataType.GAMEDATA_TYPE_MAX.ToString() )
						continue;
				GameDataType type = (GameDataType)Enum.Parse( typeof( GameDataType ), str );
				string strType = "GAMEDATA_TYPE_" + strSheetName;
				if( strType == str )
 				{
					eType = type ;
				}
			}
			return eType ;
		}

		/// <summary>
		/// Creates an instance of the type named by the enum minus its prefix, taken from the
		/// assembly that declares iDataBase. A struct comes back boxed, so FromObject changes the
		/// same copy that GetID later reads.
		/// </summary>
		private static iDataBase CreateGameData( GameDataType eType )
		{
			string strType = System.Enum.GetName( typeof(GameDataType), eType );
			string strData = strType.Replace("GAMEDATA_TYPE_", "" );
			Type kType = Array.Find( typeof(iDataBase).Assembly.GetTypes(), t => t.Name == strData );
			return System.Activator.CreateInstance( kType ) as iDataBase;
		}

		// 각종 데이터 파일을 익스포트한다.
		public static void Export(string strFolderName, DataTable table, string strExtension )
		{	
			// For example, "WEAPONS$" becomes WEAPONS. strFolderName is joined without a
			// separator, so it must end with one.
			string strClassName = table.TableName.Replace("$", "");

			string strFileName = strClassName + strExtension;
			Stream fileStream = null;
			
			try
			{
				GameDataType eType =  GetGameDataType(strClassName);

				string fileName = strFolderName + strFileName;
				fileStream = new FileStream(fileName, FileMode.Create);

				BinaryFormatter formatter = new BinaryFormatter();

				formatter.Serialize(fileStream, eType);

				Dictionary<long, object> listData = new Dictionary<long, object>();

				for (int k = 0; k < table.Rows.Count; k++)
				{
					DataRow row = table.Rows[k];

					// Rows with no cells or an empty first cell are skipped.
					if (row.ItemArray.Length == 0 || row.ItemArray[0] is DBNull)
					{
						continue;
					}

					iDataBase GameData = CreateGameData(eType);

					// A row whose FromObject returns false is dropped silently. A zero ID, or a
					// repeated ID that Dictionary.Add rejects, aborts the whole export.
					if (GameData != null && GameData.FromObject(row.ItemArray))
					{
						long lID = GameData.GetID();

						if (lID == 0L)
							throw new Exception(k + "row 아이디의 값이 잘못 되었습니다.");

						listData.Add(lID, GameData);
					}

				}

				// The Revision of the GameDataCommon.dll version, looked up relative to the
				// current directory, is attached as a "version" header.
				Version Ver = AssemblyName.GetAssemblyName("GameDataCommon.dll").Version;				
				Header[] headers = new Header[1];
				headers[0] = new Header("version", Ver.Revision);				
					
 				formatter.Serialize(fileStream, listData, headers);
				listData.Clear();
				fileStream.Close();
			}
			catch (Exception e)
			{
				if (fileStream != null)
					fileStream.Close();
				throw new Exception(strClassName + " serializer error", e);
			}
		}

		// 각종 데이터 파일을 임포트한다.
		public static void Import(string strFileName, out Dictionary<long,object> listData )
		{	
			Stream fileStream = null;
			try
			{
				fileStream = new FileStream(strFileName, FileMode.Open);
				BinaryFormatter formatter = new BinaryFormatter();
				GameDataType eType = (GameDataType)formatter.Deserialize(fileStream);
				listData = (Dictionary<long,object>)formatter.Deserialize(fileStream);		
				fileStream.Close();
			}
			catch (Exception e)
			{
				if (fileStream != null)
					fileStream.Close();
				throw new Exception(strFileName + " deserializer error", e);
			}
		}
	}

}
