const { test, before, after } = require('node:test');
const assert = require('node:assert');
const { spawn } = require('node:child_process');
const path = require('node:path');
const { chromium } = require('playwright-core');

const site = 'http://127.0.0.1:8080';
const contactUs = site + '/UI/Pages/Contact-Us.aspx';
const inbox = 'http://127.0.0.1:1080/email';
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

async function mails() {
    return (await fetch(inbox)).json();
}

before(async () => {
    server = spawn('./run', { cwd: path.join(__dirname, '..'), detached: true, stdio: 'ignore' });
    await waitFor(inbox);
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
    for (const field of fields) {
        assert.strictEqual(await page.locator('[id$=_' + field + ']').count(), 1, field + ' is missing');
    }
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

test('a good enquiry is mailed, copied to the visitor, thanked for, and lands on the home page', async () => {
    const visitor = 'ravi' + Date.now() + '@example.com';
    const values = ['Ravi Kumar', '9123456780', visitor, '4 Lake View, Pune', 'Please quote for 2 cars & a bus, budget < 5 lakh'];
    const page = await openContactUs();
    const alerts = [];
    page.on('dialog', async (dialog) => {
        if (dialog.type() === 'alert') {
            alerts.push(dialog.message());
        }
        await dialog.accept();
    });
    await fillForm(page, values);
    await Promise.all([page.waitForURL(site + '/Default.aspx'), page.click('input[value=Submit]')]);
    assert.deepStrictEqual(alerts, ['Thank you for your Enquiry..!! We will get back to you shortly ']);
    assert.match(await page.title(), /Alravan/);
    const mail = (await mails()).find((m) => m.cc.some((cc) => cc.address === visitor));
    assert.ok(mail, 'no mail copied to ' + visitor);
    assert.strictEqual(mail.subject, 'Alravan - Enquiry');
    assert.deepStrictEqual(mail.to.map((to) => to.address), ['enquiries@partner.example', 'support@partner.example']);
    for (const value of values) {
        const encoded = value.replace(/&/g, '&amp;').replace(/</g, '&lt;').replace(/>/g, '&gt;');
        assert.ok(mail.html.includes('>' + encoded + '</td>'), value + ' is not in the mail as text');
    }
    await page.close();
});

test('validateform stops a missing or malformed field with its alert and sends nothing', async () => {
    const good = ['Meera', '9000000001', 'meera' + Date.now() + '@example.com', '7 Ring Road', 'Need a bus'];
    const cases = [
        [0, '', 'Please Enter Your Name'],
        [1, '', 'Please Enter Your Mobile Number'],
        [1, '90000x0001', 'Please enter only Numbers'],
        [2, '', 'Please Enter Your Email ID'],
        [2, 'meera@example', 'Your email address seems incorrect. Please try again.'],
        [3, '', 'Please Enter Address'],
        [4, '', 'Please Enter Message'],
    ];
    const page = await openContactUs();
    let dialogs;
    page.on('dialog', async (dialog) => {
        dialogs.push(dialog.type() + ': ' + dialog.message());
        await dialog.dismiss();
    });
    for (const [field, value, message] of cases) {
        const values = good.slice();
        values[field] = value;
        await fillForm(page, values);
        dialogs = [];
        await page.click('input[value=Submit]');
        assert.deepStrictEqual(dialogs, ['alert: ' + message]);
    }
    await new Promise((resolve) => setTimeout(resolve, 1000));
    assert.ok(!(await mails()).some((m) => m.cc.some((cc) => cc.address === good[2])), 'a mail was sent');
    assert.strictEqual(page.url(), contactUs);
    await page.close();
});
