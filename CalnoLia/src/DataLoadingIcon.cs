using UnityEngine;

namespace ClientCommonUtils
{
	/// <summary>
	/// The icon shown while data is being loaded: made from its prefab on first show, then shown and hidden.
	/// </summary>
	public static class DataLoadingIcon
	{
		const string STR_LOADING_ICON_PATH = "UI/DataLoadingIcon";

		static GameObject ms_objLoadingIcon = null;

		public static void ShowLoadingIcon(bool _bShow)
		{
			// A scene change destroys the icon; it is made again when next shown.
			if (ms_objLoadingIcon == null)
			{
				if (_bShow == false)
				{
					return;
				}

				GameObject objPrefab = ResourceManager.Load<GameObject>(STR_LOADING_ICON_PATH);
				ms_objLoadingIcon = Object.Instantiate(objPrefab);
				ms_objLoadingIcon.name = "DataLoadingIcon";
			}

			ms_objLoadingIcon.SetActive(_bShow);
		}
	}
}
