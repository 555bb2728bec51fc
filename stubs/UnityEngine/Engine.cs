// Stand-in for the Unity engine: the scene, the life cycle, coroutines, Instantiate and Destroy; not a copy of Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	internal static class Engine
	{
		internal static List<GameObject> g_listRoot = new List<GameObject>();
		internal static List<Coroutine> g_listCoroutine = new List<Coroutine>();
		internal static string g_strPendingScene;
		internal static string g_strActiveScene;

		static List<Object> ms_listPendingDestroy = new List<Object>();
		static Dictionary<Type, Dictionary<string, MethodInfo[]>> ms_dicMethod = new Dictionary<Type, Dictionary<string, MethodInfo[]>>();

		const BindingFlags DECLARED_FLAGS = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		internal static void Reset()
		{
			foreach (GameObject obj in g_listRoot.ToArray())
			{
				DestroyGameObject(obj);
			}
			g_listRoot.Clear();
			g_listCoroutine.Clear();
			ms_listPendingDestroy.Clear();
			g_strPendingScene = null;
			g_strActiveScene = null;
			Resources.g_dicPrefab.Clear();
			Resources.g_dicClip.Clear();
		}

		// Every object of the scene, parents before children.
		internal static List<GameObject> AllSceneObjects()
		{
			List<GameObject> list = new List<GameObject>();
			foreach (GameObject obj in g_listRoot.ToArray())
			{
				Collect(obj, list);
			}
			return list;
		}

		static void Collect(GameObject obj, List<GameObject> list)
		{
			list.Add(obj);
			foreach (Transform trans in obj.transform.m_listChild.ToArray())
			{
				Collect(trans.gameObject, list);
			}
		}

		internal static Transform TransformOf(Object obj)
		{
			GameObject kGameObject = obj as GameObject;
			if (kGameObject != null)
			{
				return kGameObject.transform;
			}
			Component kComponent = obj as Component;
			return kComponent != null ? kComponent.transform : null;
		}

		internal static void SetAsset(GameObject obj, bool bAsset)
		{
			obj.m_bAsset = bAsset;
			foreach (Transform trans in obj.transform.m_listChild)
			{
				SetAsset(trans.gameObject, bAsset);
			}
		}

		// Parents without any life-cycle call (used while building a tree).
		internal static void Attach(Transform trans, Transform parent)
		{
			trans.m_kParent = parent;
			parent.m_listChild.Add(trans);
		}

		// ---- methods by name (private ones and those of base classes too, as Unity finds them)

		internal static MethodInfo[] FindMethods(Type type, string strName)
		{
			Dictionary<string, MethodInfo[]> dicName;
			if (ms_dicMethod.TryGetValue(type, out dicName) == false)
			{
				dicName = new Dictionary<string, MethodInfo[]>();
				ms_dicMethod[type] = dicName;
			}
			MethodInfo[] arrMethod;
			if (dicName.TryGetValue(strName, out arrMethod) == false)
			{
				List<MethodInfo> list = new List<MethodInfo>();
				for (Type t = type; t != null && t.Assembly != typeof(Engine).Assembly; t = t.BaseType)
				{
					foreach (MethodInfo kMethod in t.GetMethods(DECLARED_FLAGS))
					{
						if (kMethod.Name == strName && kMethod.GetParameters().Length <= 1 && kMethod.IsGenericMethodDefinition == false)
						{
							list.Add(kMethod);
						}
					}
				}
				arrMethod = list.ToArray();
				dicName[strName] = arrMethod;
			}
			return arrMethod;
		}

		static MethodInfo PickMethod(Type type, string strName, object value)
		{
			MethodInfo kNoArg = null;
			MethodInfo kOneArg = null;
			foreach (MethodInfo kMethod in FindMethods(type, strName))
			{
				ParameterInfo[] arrParam = kMethod.GetParameters();
				if (arrParam.Length == 0)
				{
					kNoArg = kNoArg ?? kMethod;
				}
				else if (kOneArg == null && (value == null || arrParam[0].ParameterType.IsInstanceOfType(value)))
				{
					kOneArg = kMethod;
				}
			}
			return value != null ? (kOneArg ?? kNoArg) : (kNoArg ?? kOneArg);
		}

		static object Call(object kTarget, MethodInfo kMethod, object value)
		{
			ParameterInfo[] arrParam = kMethod.GetParameters();
			object[] arrArg = null;
			if (arrParam.Length == 1)
			{
				Type typeParam = arrParam[0].ParameterType;
				arrArg = new object[] { value == null && typeParam.IsValueType ? Activator.CreateInstance(typeParam) : value };
			}
			try
			{
				return kMethod.Invoke(kTarget, arrArg);
			}
			catch (TargetInvocationException ex)
			{
				Debug.LogException(ex.InnerException);
			}
			catch (Exception ex)
			{
				Debug.LogException(ex);
			}
			return null;
		}

		// Calls a method without arguments if the object has one of that name.
		internal static object InvokeMessage(object kTarget, string strName)
		{
			foreach (MethodInfo kMethod in FindMethods(kTarget.GetType(), strName))
			{
				if (kMethod.GetParameters().Length == 0)
				{
					return Call(kTarget, kMethod, null);
				}
			}
			return null;
		}

		internal static object InvokeMethod(MonoBehaviour kTarget, string strName)
		{
			MethodInfo kMethod = PickMethod(kTarget.GetType(), strName, null);
			return kMethod == null ? null : Call(kTarget, kMethod, null);
		}

		internal static bool SendMessage(GameObject obj, string strName, object value, SendMessageOptions eOptions)
		{
			bool bFound = false;
			foreach (Component kComponent in obj.m_listComponent.ToArray())
			{
				if (kComponent is MonoBehaviour && kComponent.m_bDestroyed == false)
				{
					MethodInfo kMethod = PickMethod(kComponent.GetType(), strName, value);
					if (kMethod != null)
					{
						bFound = true;
						Call(kComponent, kMethod, value);
					}
				}
			}
			if (bFound == false && eOptions == SendMessageOptions.RequireReceiver)
			{
				Debug.LogError("SendMessage " + strName + " has no receiver!");
			}
			return bFound;
		}

		// ---- life cycle

		internal static Component CreateComponent(GameObject obj, Type type)
		{
			Component kComponent = (Component)Activator.CreateInstance(type, true);
			kComponent.m_kGameObject = obj;
			obj.m_listComponent.Add(kComponent);
			return kComponent;
		}

		// Awake the first time, then OnEnable while enabled.
		internal static void Activate(Component kComponent)
		{
			MonoBehaviour kBehaviour = kComponent as MonoBehaviour;
			if (kBehaviour == null || kBehaviour.m_bDestroyed)
			{
				return;
			}
			if (kBehaviour.m_bAwoken == false)
			{
				kBehaviour.m_bAwoken = true;
				InvokeMessage(kBehaviour, "Awake");
			}
			if (kBehaviour.m_bEnabled && kBehaviour.m_bOnEnableCalled == false && kBehaviour.m_bDestroyed == false
				&& kBehaviour.gameObject.activeInHierarchy)
			{
				kBehaviour.m_bOnEnableCalled = true;
				InvokeMessage(kBehaviour, "OnEnable");
			}
		}

		internal static void ActivateTree(GameObject obj)
		{
			foreach (Component kComponent in obj.m_listComponent.ToArray())
			{
				if (obj.activeInHierarchy == false)
				{
					return;
				}
				Activate(kComponent);
			}
			foreach (Transform trans in obj.transform.m_listChild.ToArray())
			{
				if (trans.gameObject.activeInHierarchy)
				{
					ActivateTree(trans.gameObject);
				}
			}
		}

		// OnDisable where OnEnable was called; coroutines stop when their object goes inactive.
		internal static void DeactivateTree(GameObject obj)
		{
			foreach (Component kComponent in obj.m_listComponent.ToArray())
			{
				MonoBehaviour kBehaviour = kComponent as MonoBehaviour;
				if (kBehaviour == null)
				{
					continue;
				}
				StopCoroutines(kBehaviour, kCoroutine => true);
				CallOnDisable(kBehaviour);
			}
			foreach (Transform trans in obj.transform.m_listChild.ToArray())
			{
				DeactivateTree(trans.gameObject);
			}
		}

		internal static void OnActiveChanged(GameObject obj, bool bWasActive)
		{
			bool bActive = obj.activeInHierarchy;
			if (bActive && bWasActive == false)
			{
				ActivateTree(obj);
			}
			else if (bActive == false && bWasActive)
			{
				DeactivateTree(obj);
			}
		}

		internal static void OnEnabledChanged(Behaviour kBehaviour)
		{
			MonoBehaviour kMono = kBehaviour as MonoBehaviour;
			if (kMono == null || kMono.gameObject.activeInHierarchy == false)
			{
				return;
			}
			if (kMono.m_bEnabled)
			{
				Activate(kMono);
			}
			else
			{
				CallOnDisable(kMono);
			}
		}

		static void CallOnDisable(MonoBehaviour kBehaviour)
		{
			if (kBehaviour.m_bOnEnableCalled)
			{
				kBehaviour.m_bOnEnableCalled = false;
				InvokeMessage(kBehaviour, "OnDisable");
			}
		}

		// ---- frames

		static bool IsRunning(MonoBehaviour kBehaviour)
		{
			return kBehaviour.m_bDestroyed == false && kBehaviour.m_bEnabled && kBehaviour.m_bAwoken
				&& kBehaviour.gameObject.activeInHierarchy;
		}

		static List<MonoBehaviour> RunningBehaviours()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject obj in AllSceneObjects())
			{
				if (obj.activeInHierarchy == false)
				{
					continue;
				}
				foreach (Component kComponent in obj.m_listComponent)
				{
					MonoBehaviour kBehaviour = kComponent as MonoBehaviour;
					if (kBehaviour != null && IsRunning(kBehaviour))
					{
						list.Add(kBehaviour);
					}
				}
			}
			return list;
		}

		/// <summary>
		/// Unlike Unity, a frame here has no FixedUpdate, physics, rendering, OnGUI or end-of-frame
		/// coroutine step; it only advances time, runs pending Starts, Update, coroutines and
		/// LateUpdate, then does deferred destroys and any pending scene load.
		/// </summary>
		internal static void RunFrame()
		{
			Time.Advance();
			StartPending();
			CallAll("Update");
			RunCoroutines();
			CallAll("LateUpdate");
			EndOfFrame();
		}

		// Start before the first Update; objects made by a Start get theirs in the same pass.
		static void StartPending()
		{
			for (int iPass = 0; iPass < 100; iPass++)
			{
				List<MonoBehaviour> list = RunningBehaviours().FindAll(kBehaviour => kBehaviour.m_bStarted == false);
				if (list.Count == 0)
				{
					return;
				}
				foreach (MonoBehaviour kBehaviour in list)
				{
					if (kBehaviour.m_bStarted || IsRunning(kBehaviour) == false)
					{
						continue;
					}
					kBehaviour.m_bStarted = true;
					IEnumerator routine = InvokeMessage(kBehaviour, "Start") as IEnumerator;
					if (routine != null)
					{
						StartCoroutine(kBehaviour, routine, null);
					}
				}
			}
		}

		static void CallAll(string strName)
		{
			foreach (MonoBehaviour kBehaviour in RunningBehaviours())
			{
				if (kBehaviour.m_bStarted && IsRunning(kBehaviour))
				{
					InvokeMessage(kBehaviour, strName);
				}
			}
		}

		internal static void EndOfFrame()
		{
			Object[] arrPending = ms_listPendingDestroy.ToArray();
			ms_listPendingDestroy.Clear();
			foreach (Object obj in arrPending)
			{
				DestroyNow(obj);
			}
			if (g_strPendingScene != null)
			{
				string strScene = g_strPendingScene;
				g_strPendingScene = null;
				LoadScene(strScene);
			}
		}

		internal static bool LoadScene(string strName)
		{
			string strFile = ViewLoader.FileOf(Path.Combine("Scenes", strName));
			if (File.Exists(strFile) == false)
			{
				Debug.LogError("Scene '" + strName + "' couldn't be loaded: no " + strFile);
				return false;
			}
			foreach (GameObject obj in g_listRoot.ToArray())
			{
				if (obj.m_bDontDestroyOnLoad == false)
				{
					DestroyGameObject(obj);
				}
			}
			g_strActiveScene = strName;
			ViewLoader.LoadScene(strFile);
			return true;
		}

		// ---- coroutines

		internal static Coroutine StartCoroutine(MonoBehaviour kOwner, IEnumerator routine, string strMethodName)
		{
			if (routine == null)
			{
				return null;
			}
			if (kOwner.gameObject.activeInHierarchy == false)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + kOwner.name + "' is inactive!");
				return null;
			}
			Coroutine kCoroutine = new Coroutine(kOwner, routine, strMethodName);
			g_listCoroutine.Add(kCoroutine);
			Advance(kCoroutine);
			return kCoroutine;
		}

		static void Advance(Coroutine kCoroutine)
		{
			object kYield;
			try
			{
				if (kCoroutine.m_kRoutine.MoveNext() == false)
				{
					Finish(kCoroutine);
					return;
				}
				kYield = kCoroutine.m_kRoutine.Current;
			}
			catch (Exception ex)
			{
				Debug.LogException(ex);
				Finish(kCoroutine);
				return;
			}
			if (kCoroutine.m_bDone)
			{
				return;
			}
			kCoroutine.m_iResumeFrame = Time.frameCount + 1;
			kCoroutine.m_dResumeTime = 0;
			kCoroutine.m_kWaitChild = null;
			kCoroutine.m_kWaitCustom = null;
			// Any value not handled below, null included, resumes the coroutine on the next frame;
			// Unity instead holds an AsyncOperation until it is done and WaitForFixedUpdate until
			// the next physics step.
			if (kYield is WaitForSeconds)
			{
				kCoroutine.m_dResumeTime = Time.g_dTime + ((WaitForSeconds)kYield).m_fSeconds;
			}
			else if (kYield is Coroutine)
			{
				kCoroutine.m_kWaitChild = (Coroutine)kYield;
			}
			else if (kYield is CustomYieldInstruction)
			{
				kCoroutine.m_kWaitCustom = (CustomYieldInstruction)kYield;
			}
			else if (kYield is IEnumerator)
			{
				kCoroutine.m_kWaitChild = StartCoroutine(kCoroutine.m_kOwner, (IEnumerator)kYield, null);
			}
		}

		static void Finish(Coroutine kCoroutine)
		{
			kCoroutine.m_bDone = true;
			g_listCoroutine.Remove(kCoroutine);
		}

		static bool IsReady(Coroutine kCoroutine)
		{
			return Time.frameCount >= kCoroutine.m_iResumeFrame
				&& Time.g_dTime >= kCoroutine.m_dResumeTime - 1e-6
				&& (kCoroutine.m_kWaitChild == null || kCoroutine.m_kWaitChild.m_bDone)
				&& (kCoroutine.m_kWaitCustom == null || kCoroutine.m_kWaitCustom.keepWaiting == false);
		}

		static void RunCoroutines()
		{
			foreach (Coroutine kCoroutine in g_listCoroutine.ToArray())
			{
				if (kCoroutine.m_bDone == false && IsReady(kCoroutine))
				{
					Advance(kCoroutine);
				}
			}
		}

		internal static void StopCoroutines(MonoBehaviour kOwner, Predicate<Coroutine> match)
		{
			foreach (Coroutine kCoroutine in g_listCoroutine.ToArray())
			{
				if (ReferenceEquals(kCoroutine.m_kOwner, kOwner) && match(kCoroutine))
				{
					Finish(kCoroutine);
				}
			}
		}

		// ---- destroy

		// At the end of the frame.
		internal static void Destroy(Object obj)
		{
			if (obj == null)
			{
				return;
			}
			ms_listPendingDestroy.Add(obj);
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj == null)
			{
				return;
			}
			if (obj is GameObject)
			{
				DestroyGameObject((GameObject)obj);
			}
			else if (obj is Transform)
			{
				Debug.LogError("Destroying the transform component is not allowed; destroy the GameObject instead.");
			}
			else if (obj is Component)
			{
				DestroyComponent((Component)obj);
			}
			else
			{
				InvokeMessage(obj, "OnDisable");
				InvokeMessage(obj, "OnDestroy");
				obj.m_bDestroyed = true;
			}
		}

		static void DestroyComponent(Component kComponent)
		{
			MonoBehaviour kBehaviour = kComponent as MonoBehaviour;
			if (kBehaviour != null)
			{
				StopCoroutines(kBehaviour, kCoroutine => true);
				CallOnDisable(kBehaviour);
				if (kBehaviour.m_bAwoken)
				{
					InvokeMessage(kBehaviour, "OnDestroy");
				}
			}
			kComponent.m_bDestroyed = true;
			kComponent.gameObject.m_listComponent.Remove(kComponent);
		}

		internal static void DestroyGameObject(GameObject obj)
		{
			if (obj.m_bDestroyed)
			{
				return;
			}
			if (obj.activeInHierarchy)
			{
				DeactivateTree(obj);
			}
			List<GameObject> listTree = new List<GameObject>();
			Collect(obj, listTree);
			foreach (GameObject kNode in listTree)
			{
				foreach (Component kComponent in kNode.m_listComponent.ToArray())
				{
					MonoBehaviour kBehaviour = kComponent as MonoBehaviour;
					if (kBehaviour != null)
					{
						StopCoroutines(kBehaviour, kCoroutine => true);
						if (kBehaviour.m_bAwoken && kBehaviour.m_bDestroyed == false)
						{
							InvokeMessage(kBehaviour, "OnDestroy");
						}
					}
				}
			}
			foreach (GameObject kNode in listTree)
			{
				kNode.m_bDestroyed = true;
				foreach (Component kComponent in kNode.m_listComponent)
				{
					kComponent.m_bDestroyed = true;
				}
			}
			Transform kParent = obj.transform.m_kParent;
			if (kParent != null)
			{
				kParent.m_listChild.Remove(obj.transform);
				obj.transform.m_kParent = null;
			}
			g_listRoot.Remove(obj);
		}

		// ---- Instantiate: copies the node tree, its components and their fields; references into the
		// copied tree point at the copy (as Unity does).

		internal static Object Instantiate(Object original)
		{
			if (original == null)
			{
				throw new ArgumentException("The Object you want to instantiate is null.");
			}
			Transform transOriginal = TransformOf(original);
			if (transOriginal == null)
			{
				Object objCopy = (Object)Activator.CreateInstance(original.GetType(), true);
				CopyFields(original, objCopy, new Dictionary<Object, Object>());
				objCopy.name = original.name + "(Clone)";
				return objCopy;
			}
			Dictionary<Object, Object> dicMap = new Dictionary<Object, Object>();
			GameObject objRoot = CloneNode(transOriginal.gameObject, dicMap);
			foreach (KeyValuePair<Object, Object> kPair in dicMap)
			{
				Component kSource = kPair.Key as Component;
				if (kSource != null && (kSource is Transform) == false)
				{
					CopyFields(kSource, kPair.Value, dicMap);
				}
			}
			objRoot.name = transOriginal.gameObject.name + "(Clone)";
			objRoot.transform.localPosition = transOriginal.position;
			objRoot.transform.localRotation = transOriginal.rotation;
			SetAsset(objRoot, false);
			g_listRoot.Add(objRoot);
			if (objRoot.activeInHierarchy)
			{
				ActivateTree(objRoot);
			}
			return dicMap[original];
		}

		static GameObject CloneNode(GameObject objSource, Dictionary<Object, Object> dicMap)
		{
			GameObject objCopy = new GameObject(objSource.name, false);
			objCopy.m_bActiveSelf = objSource.m_bActiveSelf;
			objCopy.layer = objSource.layer;
			Transform transSource = objSource.transform;
			Transform transCopy = objCopy.transform;
			transCopy.localPosition = transSource.localPosition;
			transCopy.localRotation = transSource.localRotation;
			transCopy.localScale = transSource.localScale;
			dicMap[objSource] = objCopy;
			dicMap[transSource] = transCopy;
			foreach (Component kComponent in objSource.m_listComponent)
			{
				if (kComponent is Transform || kComponent.m_bDestroyed)
				{
					continue;
				}
				Component kCopy = CreateComponent(objCopy, kComponent.GetType());
				Behaviour kBehaviour = kComponent as Behaviour;
				if (kBehaviour != null)
				{
					((Behaviour)kCopy).m_bEnabled = kBehaviour.m_bEnabled;
				}
				kCopy.m_setViewField = kComponent.m_setViewField;
				dicMap[kComponent] = kCopy;
			}
			foreach (Transform kChild in transSource.m_listChild)
			{
				Attach(CloneNode(kChild.gameObject, dicMap).transform, transCopy);
			}
			return objCopy;
		}

		// Copies the fields of the script classes: values, strings and object references always
		// (private ones too); lists and arrays and other classes only when serialized (public,
		// [SerializeField] or set by a view). Delegates and [NonSerialized] fields keep the new
		// object's own values.
		static void CopyFields(Object objSource, Object objCopy, Dictionary<Object, Object> dicMap)
		{
			Component kComponent = objSource as Component;
			for (Type t = objSource.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component)
				&& t != typeof(ScriptableObject) && t != typeof(Object); t = t.BaseType)
			{
				CopyDeclaredFields(t, objSource, objCopy, kComponent, dicMap);
			}
		}

		static void CopyDeclaredFields(Type t, Object objSource, Object objCopy, Component kComponent, Dictionary<Object, Object> dicMap)
		{
			foreach (FieldInfo kField in t.GetFields(DECLARED_FLAGS))
			{
				Type typeField = kField.FieldType;
				if (kField.IsNotSerialized || kField.IsInitOnly || typeof(Delegate).IsAssignableFrom(typeField))
				{
					continue;
				}
				bool bSerialized = kField.IsPublic || kField.IsDefined(typeof(SerializeField), true)
					|| (kComponent != null && kComponent.m_setViewField != null && kComponent.m_setViewField.Contains(kField.Name));
				object value = kField.GetValue(objSource);
				if (typeField.IsArray || (typeField.IsGenericType && typeField.GetGenericTypeDefinition() == typeof(List<>)))
				{
					if (bSerialized == false)
					{
						continue;
					}
					value = CopyList(value as IList, typeField, dicMap);
				}
				else if (typeField.IsValueType == false && typeField != typeof(string) && typeof(Object).IsAssignableFrom(typeField) == false
					&& typeField != typeof(object) && bSerialized == false)
				{
					continue;
				}
				kField.SetValue(objCopy, Remap(value, dicMap));
			}
		}

		static object Remap(object value, Dictionary<Object, Object> dicMap)
		{
			Object obj = value as Object;
			Object objMapped;
			if (ReferenceEquals(obj, null) == false && dicMap.TryGetValue(obj, out objMapped))
			{
				return objMapped;
			}
			return value;
		}

		static IList CopyList(IList listSource, Type typeList, Dictionary<Object, Object> dicMap)
		{
			if (listSource == null)
			{
				return null;
			}
			IList listCopy;
			if (typeList.IsArray)
			{
				listCopy = Array.CreateInstance(typeList.GetElementType(), listSource.Count);
				for (int i = 0; i < listSource.Count; i++)
				{
					listCopy[i] = Remap(listSource[i], dicMap);
				}
				return listCopy;
			}
			listCopy = (IList)Activator.CreateInstance(typeList);
			foreach (object value in listSource)
			{
				listCopy.Add(Remap(value, dicMap));
			}
			return listCopy;
		}
	}
}
