// Stand-in for NGUI (Tasharen Entertainment's UI kit for Unity), which can't be had here: a small working
// replacement with the members that the game's scripts call. Widgets keep their texture, size and depth;
// nothing is drawn. A button's onClick is the scene's wiring of public methods.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public int depth, width, height;
	public Texture mainTexture;

	/// <summary>The widget takes its texture's size.</summary>
	public void MakePixelPerfect()
	{
		if (mainTexture != null)
		{
			width = mainTexture.width;
			height = mainTexture.height;
		}
	}
}

public class UITexture : UIWidget
{
}

public class UIPanel : MonoBehaviour
{
	public int depth;
	public Vector4 clipRange;
	public Transform cachedTransform { get { return transform; } }
	public GameObject cachedGameObject { get { return gameObject; } }
}

public class UIButton : MonoBehaviour
{
	public List<EventDelegate> onClick = new List<EventDelegate>();

	public bool isEnabled
	{
		get { return GetComponent<BoxCollider>().enabled; }
		set { GetComponent<BoxCollider>().enabled = value; }
	}

	void OnClick()
	{
		if (isEnabled)
			EventDelegate.Execute(onClick);
	}
}

public class UIPopupList : MonoBehaviour
{
	public static UIPopupList current;
	public List<string> items = new List<string>();
	public List<EventDelegate> onChange = new List<EventDelegate>();
	string selected;

	public string value
	{
		get { return selected; }
		set
		{
			selected = value;
			current = this;
			EventDelegate.Execute(onChange);
			current = null;
		}
	}
}

public class UIScrollView : MonoBehaviour
{
	Vector3 start;
	public UIPanel panel { get { return GetComponent<UIPanel>(); } }

	void Awake()
	{
		start = transform.localPosition;
	}

	public void ResetPosition()
	{
		transform.localPosition = start;
	}
}

public class UIGrid : MonoBehaviour
{
	public float cellHeight;
}

public class SpringPanel : MonoBehaviour
{
	public static void Begin(GameObject go, Vector3 pos, float strength)
	{
		go.transform.localPosition = pos;
	}
}

public static class NGUITools
{
	public static T FindInParents<T>(GameObject go) where T : Component
	{
		for (Transform t = go.transform; t != null; t = t.parent)
			if (t.GetComponent<T>() != null)
				return t.GetComponent<T>();
		return null;
	}
}

public class TweenScale : MonoBehaviour
{
}

/// <summary>Once enabled, moves its object to `to` and stops.</summary>
public class TweenPosition : MonoBehaviour
{
	public Vector3 to;

	void Update()
	{
		transform.localPosition = to;
		enabled = false;
	}
}

public class AnimatedAlpha : MonoBehaviour
{
	public float alpha = 1f;
}

public class UIDragObject : MonoBehaviour
{
}

public class EventDelegate
{
	public delegate void Callback();
	Callback callback;

	public EventDelegate(Callback call)
	{
		callback = call;
	}

	public static void Add(List<EventDelegate> list, Callback callback)
	{
		list.Add(new EventDelegate(callback));
	}

	public static void Execute(List<EventDelegate> list)
	{
		foreach (EventDelegate d in list.ToList())
			d.Execute();
	}

	public void Execute()
	{
		callback();
	}
}

/// <summary>The languages are the first row of the Resources table "Localization"; the chosen one is saved.</summary>
public static class Localization
{
	static string[] languages;

	public static string[] knownLanguages
	{
		get
		{
			if (languages == null)
				languages = ((TextAsset)Resources.Load("Localization")).text.Split('\n')[0].Trim().Split(',').Skip(1).ToArray();
			return languages;
		}
	}

	public static string language
	{
		get { return PlayerPrefs.GetString("Language", knownLanguages[0]); }
		set
		{
			PlayerPrefs.SetString("Language", value);
			Debug.Log("Language: " + value);
		}
	}
}
