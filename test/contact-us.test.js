const { test, before, after } = require('node:test');
const assert = require('node:assert');
const { spawn } = require('node:child_process');
const path = require('node:path');
const { chromium } = require('playwright-core');

const site = 'http://127.0.0.1:8080';
const contactUs = site + '/UI/Pages/Contact-Us.aspx';
const fields = ['txtfirstname', 'txtmobile', 'txtemail', 'textaddress', 'txtareacomments'];
let server;
let browser;

async function waitFor(url) {
    for (let i = 0; i < 240; i++) {
        try {
            if ((await fetch(url)).status === 200) {
                return;
            }
        } catch (e) {
        }
        await new Promise((resolve) => setTimeout(resolve, 500));
    }
    throw new Error(url + ' did not answer');
}

async function openContactUs() {
    const page = await browser.newPage();
    const response = await page.goto(contactUs);
    assert.strictEqual(response.status(), 200);
    return page;
}

async function fillForm(page, values) {
    for (let i = 0; i < fields.length; i++) {
        await page.fill('[id$=_' + fields[i] + ']', values[i]);
    }
}

async function formValues(page) {
    const values = [];
    for (const field of fields) {
        values.push(await page.inputValue('[id$=_' + field + ']'));
    }
    return values;
}

before(async () => {
    server = spawn('./run', { cwd: path.join(__dirname, '..'), detached: true, stdio: 'ignore' });
    await waitFor(contactUs);
    browser = await chromium.launch({
        executablePath: '/usr/bin/chromium',
        args: ['--disable-gpu', '--disable-background-networking', '--disable-component-update', '--disable-sync'],
    });
});

after(async () => {
    if (browser) {
        await browser.close();
    }
    process.kill(-server.pid);
});

test('the Contact Us page opens without a login', async () => {
    const page = await openContactUs();
    assert.strictEqual(page.url(), contactUs);
    assert.match(await page.title(), /^Contact Us/);
    assert.strictEqual((await formValues(page)).length, 5);
    await page.close();
});

test('Reset empties the five fields', async () => {
    const page = await openContactUs();
    await fillForm(page, ['Asha', '9876543210', 'asha@example.com', '12 Hill Road', 'Need a tanker']);
    await page.click('input[value=Reset]');
    await page.waitForFunction(() => document.querySelector('[id$=_txtfirstname]').value === '');
    // Mono renders an empty multi-line TextBox with a tab in it.
    assert.deepStrictEqual((await formValues(page)).map((value) => value.trim()), ['', '', '', '', '']);
    await page.close();
});
