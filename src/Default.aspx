<%@ Page Language="C#" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>Menus</title></head>
<body>
<div class="header"><%= MyTools_.GetHeader() %></div>
<div class="footer"><%= MyTools_.GetFooter() %></div>
<div class="footer01"><%= MyTools_.GetFooter01() %></div>
</body>
</html>
