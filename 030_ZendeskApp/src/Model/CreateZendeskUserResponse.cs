namespace ZendeskApp.Model
{
}
