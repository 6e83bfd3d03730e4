/*
 * Turns each repository call into one blocking HTTP request: All and Add target the base address,
 * the others use the id as a relative path. A non-success status throws HttpRequestException, and
 * All, GetById and Add parse the JSON body into T.
 */
using DALWebApi.Interfaces;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;

namespace DALWebApi.Repositories
{
  /// <summary>Makes each persistence call on the Web API resource at the base URL.</summary>
  public class Repository<T> : IRepository<T>
  {
    private readonly HttpClient _client;

    public Repository(string baseUrl)
    {
      // The base URL needs a trailing slash, or a relative "5" replaces its last segment.
      _client = new HttpClient { BaseAddress = new Uri(baseUrl) };
    }

    public List<T> All() => Send(_client.GetAsync("")).ReadFromJsonAsync<List<T>>().Result;

    public T GetById(int id) => Send(_client.GetAsync(id.ToString())).ReadFromJsonAsync<T>().Result;

    public T Add(T entity) => Send(_client.PostAsJsonAsync("", entity)).ReadFromJsonAsync<T>().Result;

    public void Update(int id, T entity) => Send(_client.PutAsJsonAsync(id.ToString(), entity));

    public void Delete(int id) => Send(_client.DeleteAsync(id.ToString()));

    private static HttpContent Send(Task<HttpResponseMessage> call)
    {
      return call.Result.EnsureSuccessStatusCode().Content;
    }
  }
}
