<%@ Control Language="C#" Inherits="System_Controls_FieldTemplates_DateTime" %>
<div class="field">
    <asp:Label ID="lb_Title" runat="server" AssociatedControlID="tb_Value" CssClass="field_title" />
    <asp:TextBox ID="tb_Value" runat="server" CssClass="field_value" />
    <asp:ImageButton ID="imb_DateTime" runat="server" ImageUrl="~/System/Design/ico/Common/calendar.gif" ToolTip="Click to show calendar" CausesValidation="false" OnClientClick="return false;" />
    <ajaxToolkit:CalendarExtender ID="ceDateTime" runat="server" TargetControlID="tb_Value" PopupButtonID="imb_DateTime" />
    <asp:Label ID="lb_Time" runat="server" Text="Time" />
    <asp:DropDownList ID="ddl_h" runat="server" />:<asp:DropDownList ID="ddl_m" runat="server" />
    <asp:RequiredFieldValidator ID="rfv" runat="server" ControlToValidate="tb_Value" Display="Dynamic" Text="Required" />
    <asp:HiddenField ID="hf_Value" runat="server" />
    <asp:HiddenField ID="hf_ValueControl" runat="server" />
    <asp:HiddenField ID="hf_ValueProperty" runat="server" />
</div>
