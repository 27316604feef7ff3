using System;
using System.Web.UI;

public partial class System_Controls_FieldTemplates_MultilineText : System.Web.UI.UserControl {
	#region Свойства

	/// <summary>
	/// Заголовок записи на форме
	/// </summary>
	public string Title {
		get { return lb_Title.Text; }
		set { lb_Title.Text = value; }
	}

	/// <summary>
	/// Значение записи на форме
	/// </summary>
	public string Value {
		get { return tbm_Value.Text; }
		// A null assignment is ignored, so the box keeps its previous text instead of being
		// cleared; assign an empty string to clear it.
		set { if (value != null) tbm_Value.Text = value.ToString(); }
	}

	/// <summary>
	/// Количество отображаемых строк записи на форме
	/// </summary>
	public int ValueRows {
		// Rows sets the visible height only, not a limit on text length.
		get { return tbm_Value.Rows; }
		set { tbm_Value.Rows = value; }
	}

	/// <summary>
	/// Признак обязательности записи на форме
	/// </summary>
	public bool IsReq {
		// Disabling the validator lets the form submit with an empty box.
		get { return rfv.Enabled; }
		set { rfv.Enabled = value; }
	}

	#endregion Свойства

	#region Обработчики событий
	
	protected void Page_Load(object sender, EventArgs e) {
	}

	#endregion
}
