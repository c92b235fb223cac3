// Stand-in for the vendor's cloud code: one function for each name CGTParseDBParent calls, each
// answering JSON text as the client parses it. The licence server always refuses, billing
// answers unpaid, the sign-in services are not here, and the voice changer (a rendering
// service) only keeps its job rows: nothing renders here.

const json = (value) => JSON.stringify(value);
const now = () => Math.floor(Date.now() / 1000);

// The licence server: every call is refused.
for (const name of ['soft_register_validate', 'soft_unreg', 'soft_getlastlicense_pc']) {
  Parse.Cloud.define(name, () => json({ ResultCode: 1, message: `${name} refused: there is no licence server here.` }));
}
Parse.Cloud.define('get_user_all_valid_licenses', () =>
  json({ result_code: 1, result_message: 'get_user_all_valid_licenses refused: there is no licence server here.' }));

// The sign-in services: plain stand-ins.
for (const name of ['send_phone_validate_code_sms_login', 'sms_login', 'get_wechat_user_login_session_code']) {
  Parse.Cloud.define(name, () => json({ result_code: 1, result_message: `${name}: no such service here.` }));
}

// Billing: no order is ever paid here.
Parse.Cloud.define('is_order_paid_by_request_token', () => json({ result_code: 0, result_message: 'unpaid', result: false }));

Parse.Cloud.define('get_product_group_price_info', async (request) => {
  const group = Number(request.params.product_group_id);
  const products = await new Parse.Query('Product').equalTo('product_group_id', group).ascending('product_id').find({ useMasterKey: true });
  const result = [];
  for (const product of products) {
    const prices = await new Parse.Query('ProductPrice').equalTo('product_id', product.get('product_id')).ascending('service_years').find({ useMasterKey: true });
    result.push({
      product_id: product.get('product_id'),
      product_name: product.get('product_name'),
      product_prices: prices.map((p) => ({
        product_price_name: p.get('product_price_name'),
        product_price_revenue: p.get('product_price_revenue'),
        service_years: p.get('service_years'),
      })),
    });
  }
  return json({ result_code: 0, result_message: '', products: result });
});

// Run logs: the parameters are kept as a RunLog row.
for (const [name, kind] of [['soft_runlog_begin', 'begin'], ['soft_runlog_end', 'end']]) {
  Parse.Cloud.define(name, async (request) => {
    await new Parse.Object('RunLog', { ...request.params, kind }).save(null, { useMasterKey: true });
    return json({ ResultCode: 0, message: '' });
  });
}

// The voice changer: job rows of the logged-in user.
Parse.Cloud.define('voice_changer_get_voice_speakers', async () => {
  const speakers = await new Parse.Query('VoiceSpeaker').ascending('speaker_id').find({ useMasterKey: true });
  return json(speakers.map((s) => ({
    speaker_id: s.get('speaker_id'), speaker_name: s.get('speaker_name'), speaker_channel_id: s.get('speaker_channel_id'), demo: s.get('demo'),
  })));
});

const NOT_LOGGED_IN = json({ result_code: 209, result_message: 'Log in first.' });
const STATUS_QUEUED = 0;
const STATUS_READY = 1;

function jobJson(job) {
  const { user, ACL, createdAt, updatedAt, objectId, ...fields } = job.toJSON();
  return { object_id: objectId, ...fields };
}

async function userJob(request) {
  if (!request.user) return null;
  return new Parse.Query('VoiceChangerJob').equalTo('user', request.user).get(String(request.params.job_object_id), { useMasterKey: true }).catch(() => null);
}

async function addJob(request, fields) {
  const job = new Parse.Object('VoiceChangerJob', {
    ...fields, user: request.user, user_object_id: request.user.id, speaker_id: request.params.speaker_id, priority: request.params.priority,
    status: STATUS_QUEUED, create_timestamp: now(), execute_timestamp: 0, result_code: -1, result_message: '', result_message_gateway: '',
  });
  job.setACL(new Parse.ACL(request.user));
  return job.save(null, { useMasterKey: true });
}

Parse.Cloud.define('voice_changer_add_job_to_queue_text_to_voice', async (request) => {
  if (!request.user) return NOT_LOGGED_IN;
  const { input_text, format, sample_rate } = request.params;
  const job = await addJob(request, { job_mode: 1, input_text, format, sample_rate });
  return json({ result_code: 0, result_message: '', job_object_id: job.id });
});

Parse.Cloud.define('voice_changer_add_job_to_queue_voice_clone', async (request) => {
  if (!request.user) return NOT_LOGGED_IN;
  const { local_filename, input_audio_duration } = request.params;
  const job = await addJob(request, { job_mode: 2, local_filename, input_audio_duration });
  return json({ result_code: 0, result_message: '', job_object_id: job.id, upload_url: `${Parse.serverURL}/files/${job.id}.wav` });
});

Parse.Cloud.define('voice_changer_set_job_status_to_ready', async (request) => {
  const job = await userJob(request);
  if (!job) return json({ result_code: 101, result_message: 'No such job.' });
  await job.save({ status: STATUS_READY }, { useMasterKey: true });
  return json({ result_code: 0, result_message: '', job_object_id: job.id });
});

Parse.Cloud.define('voice_changer_get_job_status', async (request) => {
  const job = await userJob(request);
  if (!job) return json({ result_code: 101, result_message: 'No such job.' });
  const waiting = new Parse.Query('VoiceChangerJob').containedIn('status', [STATUS_QUEUED, STATUS_READY]);
  const total_count = await waiting.count({ useMasterKey: true });
  const queue_position = await waiting.lessThan('create_timestamp', job.get('create_timestamp')).count({ useMasterKey: true });
  return json({
    result_code: 0, result_message: '', status: job.get('status'), priority: job.get('priority'),
    create_timestamp: job.get('create_timestamp'), execute_timestamp: job.get('execute_timestamp'), queue_position, total_count,
  });
});

Parse.Cloud.define('voice_changer_get_job_output_file_download_url', () =>
  json({ result_code: 2, result_message: 'Not finished: nothing renders here.' }));

Parse.Cloud.define('voice_changer_get_user_jobs', async (request) => {
  if (!request.user) return NOT_LOGGED_IN;
  const jobs = await new Parse.Query('VoiceChangerJob').equalTo('user', request.user).descending('create_timestamp').find({ useMasterKey: true });
  return json({ result_code: 0, result_message: '', jobs: jobs.map(jobJson) });
});

Parse.Cloud.define('voice_changer_refresh_user_job', async (request) => {
  const job = await userJob(request);
  if (!job) return json({ result_code: 101, result_message: 'No such job.' });
  return json({ result_code: 0, result_message: '', result: jobJson(job) });
});
