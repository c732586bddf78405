/*
 * Two server request handlers that answer GET: one replies with a one-entry JSON object and a JSON
 * content type, and the other replies with plain text and an explicit 200 OK.
 */
using UnityEngine;
using System.Collections;
using HTTP;

public class AnotherHelloWorldHandler : HTTP.Server.HttpRequestHandler {
    public override void GET (Request request) {
        Response response = request.response;

        Hashtable test = new Hashtable(); 
        test["boo"] = "ya!";
        
        response.Text = JsonSerializer.Encode ( test );

        response.headers.Set ("Content-Type", "application/json");
    }

}
public class HelloWorldHandler : HTTP.Server.HttpRequestHandler  {
    public override void GET (Request request) {
        Response response = request.response;
        response.status = 200;
        response.message = "OK";
        response.Text = "Hello, World!";
    }
}
