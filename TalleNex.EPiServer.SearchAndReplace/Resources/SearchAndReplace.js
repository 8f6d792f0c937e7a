// Polls the progress page every rate ms and shows its counts; an empty answer means that the run
// has ended, and clicks the button that brings up the record's view.
function sarProgress(url, rate, viewButtonId) {
    var poll = function () {
        var request = new XMLHttpRequest();
        request.open('GET', url + '&t=' + new Date().getTime(), true);
        request.onreadystatechange = function () {
            if (request.readyState !== 4) return;
            if (request.status === 200 && request.responseText.replace(/\s/g, '').length > 0) {
                document.getElementById('sarProgress').innerHTML = request.responseText;
                setTimeout(poll, rate);
            } else {
                document.getElementById(viewButtonId).click();
            }
        };
        request.send(null);
    };
    setTimeout(poll, rate);
}

// Ticks or clears every page's selection box.
function sarSelectAll(box) {
    var boxes = document.querySelectorAll('.sarSelect input[type=checkbox]');
    for (var i = 0; i < boxes.length; i++) boxes[i].checked = box.checked;
}
