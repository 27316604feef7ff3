/*
 * Runs an ASP.NET Web Forms page that lists membership users, opens an add/edit dialog and
 * confirms deletions. The hidden field hf_Username carries the selected user name across
 * postbacks: empty means add mode, and a name means the user being edited or deleted. Click
 * handlers only set panel visibility, that field and the form inputs. Page_PreRender runs after
 * them and rebinds the user grid and role list, so each response shows the changes made in that
 * request. The OK handler either creates the user and assigns the checked roles, or updates the
 * existing user and syncs its role membership.
 */
using System;
using System.Web.UI;
using System.Web.Security;
using System.Web.Profile;
using System.Web.UI.WebControls;
using System.Web.Configuration;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class System_Pages_Security_Users : System.Web.UI.Page
{
  protected void Page_Load(object sender, EventArgs e)
  {
  }
  /// <summary>
  /// Binding happens here, after the click handlers have run, so the grid and role list reflect any
  /// creation, update or deletion done earlier in the same request.
  /// </summary>
  private void Page_PreRender()
  {
    Users.DataSource = Membership.GetAllUsers();
    Users.DataBind();

    // DataBind rebuilds the role items unselected, so each request re-checks the roles held by the
    // user named in hf_Username.
    UserRoles.DataSource = Roles.GetAllRoles();
    UserRoles.DataBind();
    string[] roleArray = Roles.GetRolesForUser(hf_Username.Value);
    foreach (string s in roleArray)
    {
      // For a bound string array each item's value is the role name, so lookup by value finds the
      // matching checkbox.
      ListItem item = UserRoles.Items.FindByValue(s);
      item.Selected = true;
    }
  }
  #region Events
  protected void imb_Add_Click(object sender, ImageClickEventArgs e)
  {
    pan_AddOrEdit.Visible = true;
    // An empty hidden field is what tells lib_AddOrEdit_Ok_Click to create rather than update.
    hf_Username.Value = "";

    lab_AddOrEdit_Title.Text = Resources.dcCommon.dc_Add;
    lib_AddOrEdit_Ok.Text = Resources.dcCommon.dc_Add;

    // Passing false shows the user name, password and question inputs and hides the read-only
    // account details.
    AdditionalEditFields(false);
    return;
  }
  protected void imb_Edit_Click(object sender, ImageClickEventArgs e)
  {
    pan_AddOrEdit.Visible = true;
    AdditionalEditFields(true);
    // CommandArgument holds the clicked row's user name, which stays in the hidden field as the
    // key for the OK click.
    hf_Username.Value = ((ImageButton)sender).CommandArgument;

    lab_AddOrEdit_Title.Text = Resources.dcCommon.dc_Edit + " - " + hf_Username.Value;
    lib_AddOrEdit_Ok.Text = Resources.dcCommon.dc_Edit;

    // GetUser returns null for a name that no longer exists; the dialog then stays closed.
    MembershipUser user = Membership.GetUser(hf_Username.Value);
    if (user == null)
    {
      pan_AddOrEdit.Visible = false;
      hf_Username.Value = "";
      return;
    }

    ucc_Username.Value = user.UserName;
    ucc_IsApproved.Value = user.IsApproved;

    ucc_PasswordQuestion.Value = user.PasswordQuestion;
    ucc_Email.Value = user.Email;
    ucc_Comment.Value = user.Comment;

    ucc_IsLockedOut.Value = user.IsLockedOut;
    ucc_IsOnLine.Value = user.IsOnline;

    // Dates are shown as short date strings in the current culture.
    ucc_CreationDate.Value = user.CreationDate.ToShortDateString();
    ucc_LastActivityDate.Value = user.LastActivityDate.ToShortDateString();
    ucc_LastLoginDate.Value = user.LastLoginDate.ToShortDateString();
    ucc_LastLockoutDate.Value = user.LastLockoutDate.ToShortDateString();
    ucc_LastPasswordChangedDate.Value = user.LastPasswordChangedDate.ToShortDateString();

    return;
  }
  protected void imb_AddOrEdit_Close_Click(object sender, ImageClickEventArgs e)
  {
    pan_AddOrEdit.Visible = false;
    hf_Username.Value = "";
    return;
  }
  protected void lib_AddOrEdit_Ok_Click(object sender, EventArgs e)
  {
    if (hf_Username.Value == "")
    {
      MembershipCreateStatus createStatus;
      if (Membership.RequiresQuestionAndAnswer)
      {
        ucc_PasswordQuestion.Value.ToString();
        ucc_PasswordAnswer.Value.ToString();
      }
      // The new account is approved as the IsApproved field says; tb_Password2_Value is never
      // compared here.
      MembershipUser newUser = Membership.CreateUser(ucc_Username.Value.ToString(), tb_Password_Value.Text, ucc_Email.Value.ToString(), ucc_PasswordQuestion.Value.ToString(), ucc_PasswordAnswer.Value.ToString(), Convert.ToBoolean(ucc_IsApproved.Value), out createStatus);
      // check result
      if (newUser == null)
      {
        ucc_AddOrEdit_Message.Value = GetErrorMessage(createStatus);
        return;
      }
      // add user to roles      
      for (int i = 0; i < UserRoles.Items.Count; i++)
      {
        ListItem item = UserRoles.Items[i];
        if (item.Selected)
        {
          // Role items are bound from role names, so item.Text is the role to join.
          Roles.AddUserToRole(ucc_Username.Value.ToString(), item.Text);
        }
      }
      pan_AddOrEdit.Visible = false;
      hf_Username.Value = "";
      // Clearing the inputs makes the next Add start with blank fields.
      ResetAddOrEdit();
      return;
    }
    else
    {
      // save data      
      MembershipUser selectedUser = Membership.GetUser(hf_Username.Value);
      selectedUser.Email = ucc_Email.Value.ToString();
      selectedUser.Comment = ucc_Comment.Value.ToString();
      selectedUser.IsApproved = Convert.ToBoolean(ucc_IsApproved.Value);
      Membership.UpdateUser(selectedUser);
      // Each role is synced to its checkbox. For example, if Admin is checked and the user lacks
      // it, the user is added; if Editors is unchecked and the user holds it, the user is removed.
      // The IsUserInRole checks skip roles that already match.
      for (int i = 0; i < UserRoles.Items.Count; i++)
      {
        ListItem item = UserRoles.Items[i];
        if (item.Selected)
        {
          if (!Roles.IsUserInRole(hf_Username.Value, item.Text))
          {
            Roles.AddUserToRole(hf_Username.Value, item.Text);
          }
        }
        else
        {
          if (Roles.IsUserInRole(hf_Username.Value, item.Text))
          {
            Roles.RemoveUserFromRole(hf_Username.Value, item.Text);
          }
        }
      }

      pan_AddOrEdit.Visible = false;
      hf_Username.Value = "";
      ResetAddOrEdit();
      // Restores the add-mode field layout for the next dialog.
      AdditionalEditFields(false);
      return;
    }
  }
  protected void imb_Delete_Click(object sender, ImageClickEventArgs e)
  {
    pan_Delete.Visible = true;
    // The name is held in the hidden field until the delete is confirmed.
    hf_Username.Value = ((ImageButton)sender).CommandArgument;
    return;
  }
  protected void imb_Delete_Close_Click(object sender, ImageClickEventArgs e)
  {
    pan_Delete.Visible = false;
    hf_Username.Value = "";
    return;
  }
  protected void lib_Delete_Ok_Click(object sender, EventArgs e)
  {
    // The true argument asks the provider to also delete the user's related data, such as role and
    // profile entries.
    Membership.DeleteUser(hf_Username.Value, true);
    pan_Delete.Visible = false;
    return;
  }
  #endregion
  private void ResetAddOrEdit()
  {
    lab_AddOrEdit_Title.Text = "";
    ucc_Username.Value = "";
    ucc_IsApproved.Value = false;

    tb_Password_Value.Text = "";
    tb_Password2_Value.Text = "";

    ucc_PasswordQuestion.Value = "";
    ucc_PasswordAnswer.Value = "";
    ucc_Email.Value = "";
    ucc_Comment.Value = "";

    ucc_AddOrEdit_Message.Value = "";

    lib_AddOrEdit_Ok.Text = "";
    return;
  }
  private void AdditionalEditFields(bool Visible)
  {
    // One flag toggles two opposite groups: true shows the status and date fields of an existing
    // account and hides the inputs that only apply when creating one.
    ucc_IsLockedOut.Visible = ucc_IsOnLine.Visible = ucc_CreationDate.Visible = ucc_LastActivityDate.Visible = ucc_LastLoginDate.Visible = ucc_LastLockoutDate.Visible = ucc_LastPasswordChangedDate.Visible = Visible;

    // add fields
    ucc_Username.Visible = pan_Password_Row.Visible = pan_Password2_Row.Visible = ucc_PasswordQuestion.Visible = ucc_PasswordAnswer.Visible = !Visible;

    return;
  }
  /// <summary>
  /// Each listed failure status maps to a localized message; any other status, including Success,
  /// returns the unknown-error text.
  /// </summary>
  public string GetErrorMessage(MembershipCreateStatus status)
  {
    switch (status)
    {
      case MembershipCreateStatus.DuplicateUserName:
        return Resources.dcCommon.dc_DuplicateUserName;

      case MembershipCreateStatus.DuplicateEmail:
        return Resources.dcCommon.dc_DuplicateEmail;

      case MembershipCreateStatus.InvalidPassword:
        return Resources.dcCommon.dc_InvalidPassword;

      case MembershipCreateStatus.InvalidEmail:
        return Resources.dcCommon.dc_InvalidEmail;

      case MembershipCreateStatus.InvalidAnswer:
        return Resources.dcCommon.dc_InvalidAnswer;

      case MembershipCreateStatus.InvalidQuestion:
        return Resources.dcCommon.dc_InvalidQuestion;

      case MembershipCreateStatus.InvalidUserName:
        return Resources.dcCommon.dc_InvalidUserName;

      case MembershipCreateStatus.ProviderError:
        return Resources.dcCommon.dc_ProviderError;

      case MembershipCreateStatus.UserRejected:
        return Resources.dcCommon.dc_UserRejected;

      default:
        return Resources.dcCommon.dc_UnknownError;
    }
  }
}
