<%@ Page Language="C#" Inherits="SelriVio_Admin_DataList" %>

<!DOCTYPE html>
<html lang="en">
<head runat="server">
    <meta charset="UTF-8" />
    <meta name="viewport" content="width=device-width, initial-scale=1.0" />
    <title>数据还原</title>
    <link href="css/Style.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="js/jquery-3.4.1.min.js"></script>
</head>
<body>
    <form id="form1" runat="server">
    <div class="mybody">
        <!--内容开始-->
        <!--查看开始-->
        <div class="mybody-p">
            <table width="100%" border="0" cellspacing="1" class="bordercolor">
            <tr class="Ctitle">
                <td class="Ctitle" width="200" height="25" align="right" nowrap><b>备份数据库名：</b></td>
                <td align="left"><input name="mdb_name" type="text" class="inputs" onkeydown="CheckNameKey()" value="<%=FunClass.RndNum.MyCode(20)%>_back" size="30" maxlength="50" /> 请根据指定的格式填写备份数据库文件的名称</td>
            </tr>
            <tr class="Ctitle">
                <td class="Ctitle" width="200" height="25" align="right" nowrap><b>选择数据库</b></td>
                <td align="left"><%=fileList%></td>
            </tr>
            <tr class="Ctitle">
                <td class="Ctitle" width="200" height="25" align="right" nowrap><b>开始操作：</b></td>
                <td align="left"><input name="Submit" type="button" class="btn-blue" value="恢复" onclick="Recover()" /> <input type="button" class="btn-blue btn-mid" name="Submit2" value="清除原有数据并恢复" onclick="Recover2()" /></td>
            </tr>
        </table>
        </div>
        <!--查看结束-->
        <!--内容结束-->
        <script type="text/javascript">
            function CheckNameKey() {
                var theKey = window.event.keyCode;
                if ((theKey < 48 || theKey > 57) && (theKey < 65 || theKey > 90) && (theKey < 97 || theKey > 122) && theKey != 46 && theKey != 32 && theKey != 95) {
                    return false;
                }
                return true;
            }
            function ChooseBackup(dName) {
                $('input[name="mdb_name"]').val(dName);
            }
            function Recover() {
                var mdbName = $('input[name="mdb_name"]').val();
                if (mdbName != null) {
                    $.ajax({
                        type: "post",
                        url: "Admin_DataListAjax.aspx",
                        data: { conn: "简单数据库恢复", mctype: 0, dname: mdbName, action: "danger" },
                        timeout: 30000, //30秒超时
                        success: function(str) {
                            $(".mybody> .mybody-p").html(str);
                        },
                        error: function(XMLHttpRequest, textStatus, errorThrown) {
                            alert('error:' + XMLHttpRequest.status + errorThrown);
                        }
                    });
                } else {
                    alert("请输入或选择一个数据库文件！");
                }
            }
            function Recover2() {
                var mdbName = $('input[name="mdb_name"]').val();
                if (mdbName != null) {
                    if (confirm("此操作将清除网站现有数据库，确定恢复吗？")) {
                        $.ajax({
                            type: "post",
                            url: "Admin_DataListAjax.aspx",
                            data: { conn: "当前数据库清空恢复", mctype: 0, dname: mdbName, action: "danger" },
                            timeout: 30000, //30秒超时
                            success: function(str) {
                                $(".mybody> .mybody-p").html(str);
                            },
                            error: function(XMLHttpRequest, textStatus, errorThrown) {
                                alert('error:' + XMLHttpRequest.status + errorThrown);
                            }
                        });
                    }
                } else {
                    alert("请输入或选择一个数据库文件！");
                }
            }
        </script>

    </div>
    </form>
</body>
</html>
