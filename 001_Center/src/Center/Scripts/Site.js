// Client functions that the pages' code names.
var MajProjetUpdatePanel = null;

// Called when the page is left (body onbeforeunload).
function postToZero(event) {
}

// Puts the report images back to their first state after a project refresh.
function image_reset(name) {
    var images = document.getElementsByName(name);
    for (var i = 0; i < images.length; i++) {
        images[i].src = images[i].src.split('?')[0] + '?' + new Date().getTime();
    }
}

// Gives the focus to a field (licence screen).
function aspSetFocus(id) {
    var element = document.getElementById(id);
    if (element) {
        element.focus();
    }
}
