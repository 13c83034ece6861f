// Posts each form marked data-json with fetch and shows the JSON reply under it; a file input
// marked data-base64="name" fills the hidden fields name.base64/filename/filetype/filesize, or
// the form's hidden field "name" with the bare base64 when there is one (a string parameter).
document.addEventListener('change', function (e) {
    var input = e.target, prefix = input.getAttribute && input.getAttribute('data-base64');
    if (!prefix || !input.files.length) return;
    var file = input.files[0], reader = new FileReader();
    reader.onload = function () {
        var values = { base64: reader.result.split(',')[1], filename: file.name, filetype: file.type, filesize: file.size };
        var bare = input.form.querySelector('input[type=hidden][name="' + prefix + '"]');
        if (bare) { bare.value = values.base64; return; }
        Object.keys(values).forEach(function (key) {
            var name = prefix + '.' + key, field = input.form.querySelector('[name="' + name + '"]');
            if (!field) {
                field = document.createElement('input');
                field.type = 'hidden';
                field.name = name;
                input.form.appendChild(field);
            }
            field.value = values[key];
        });
    };
    reader.readAsDataURL(file);
});

document.addEventListener('submit', function (e) {
    var form = e.target;
    if (!form.hasAttribute('data-json')) return;
    e.preventDefault();
    var data = new FormData(form);
    form.querySelectorAll('input[type=file][data-base64]').forEach(function (input) { data.delete(input.name); });
    // A fieldset marked data-opcional whose fields are all empty is not posted (an unused row of a list).
    form.querySelectorAll('fieldset[data-opcional]').forEach(function (set) {
        var campos = Array.prototype.slice.call(set.querySelectorAll('[name]'));
        if (campos.every(function (campo) { return !campo.value; })) campos.forEach(function (campo) { data.delete(campo.name); });
    });
    var out = form.nextElementSibling && form.nextElementSibling.classList.contains('respuesta')
        ? form.nextElementSibling : form.insertAdjacentElement('afterend', document.createElement('pre'));
    out.className = 'respuesta';
    fetch(form.action, { method: form.method || 'post', body: data })
        .then(function (r) { return r.text(); })
        .then(function (text) {
            out.textContent = text;
            var reply;
            // A reply that is not JSON (an action returning a string) is read as the Objeto itself.
            try { reply = JSON.parse(text); } catch (err) { reply = { Objeto: text }; }
            // data-carpeta="Folder/" names the folder of a reply that gives a bare file name; a reply
            // whose Objeto is itself a reply (the credentials acuses) gives the path in its Objeto.
            var objeto = reply && reply.Objeto && typeof reply.Objeto.Objeto === 'string' ? reply.Objeto.Objeto : reply && reply.Objeto;
            var ruta = typeof objeto === 'string' ? (form.getAttribute('data-carpeta') || '') + objeto : '';
            if (/^[\w~\/.\- \u00C0-\u017F]+(\.\w+|\?[\w=&%.\-+]+)$/.test(ruta) && !/^\w+:/.test(ruta)) {
                var link = document.createElement('a');
                link.href = ruta.replace(/^~?\/?/, '/');
                link.textContent = ruta;
                out.appendChild(document.createElement('br'));
                out.appendChild(link);
            } else if (/^JVBERi0/.test(ruta)) { // a PDF in base64 (a signed document)
                var pdf = document.createElement('a');
                pdf.href = 'data:application/pdf;base64,' + ruta;
                pdf.download = 'firmado.pdf';
                pdf.textContent = 'PDF firmado';
                out.appendChild(document.createElement('br'));
                out.appendChild(pdf);
            }
        });
});
