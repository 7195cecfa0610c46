/*
 * A UI Text that takes its string from Localization.Get(KeyString) while IsOpenLocalize is set. It
 * refreshes on Awake and whenever LocalizationManager.OnLocalize fires while it is enabled.
 */
using UnityEngine;
using UnityEngine.UI;

[AddComponentMenu("UI/Text_Local", 10)]
public class LocalizationText : Text
{
	public string KeyString;
	public bool IsOpenLocalize = true;
	protected override void Awake()
	{
		base.Awake ();
		OnLocalize ();
	}

	protected override void OnEnable()
	{
		base.OnEnable ();
		if (this.IsOpenLocalize) 
		{
			LocalizationManager.OnLocalize += OnLocalize;
		}
	}
	protected override void OnDisable()
	{
		base.OnDisable ();
		if (IsOpenLocalize && LocalizationManager.OnLocalize!=null) 
		{
			LocalizationManager.OnLocalize -= OnLocalize;
		}
	}
	public void OnLocalize()
	{
		if (IsOpenLocalize) 
		{
			text = Localization.Get(KeyString);
		}
	}
	public override string text
	{
		get {
			if (IsOpenLocalize) 
			{
				// Each read fetches the localized string again, so a value assigned to text is
				// replaced on the next read.
				m_Text = Localization.Get(KeyString);
				return m_Text;
			}
			return m_Text;
		}
		set
		{
			if (string.IsNullOrEmpty(value))
			{
				// An empty value marks vertices dirty only when there was text to clear.
				if (string.IsNullOrEmpty(m_Text))
					return;
				m_Text = "";
				SetVerticesDirty();
			}
			else if (m_Text != value)
			{
				m_Text = value;
				SetVerticesDirty();
				SetLayoutDirty();
			}
		}
	}
}
