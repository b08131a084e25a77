<%@ Page Inherits="AjaxWcf.Default" %>
<!DOCTYPE html>
<form id="form1" runat="server">
    <input id="word">
    <button>Add</button>
</form>
<pre id="words"></pre>
<script>
    function show() {
        fetch("words").then(r => r.json()).then(w => document.getElementById("words").textContent = w.join("\n"));
    }
    document.getElementById("form1").onsubmit = function () {
        fetch("addWord/" + encodeURIComponent(document.getElementById("word").value), { method: "POST" }).then(show);
        return false;
    };
    show();
</script>
